// A stand-in for the device's share sheet: it shares nothing, and prints the text and the image it
// was handed and whether that file is there.
using System;
using System.IO;

namespace SocialConnector
{
	public static class SocialConnector
	{
		public static void Share(string text, string textureUrl)
		{
			Console.WriteLine("share: \"" + text + "\" image " + textureUrl + (File.Exists(textureUrl) ? " (there)" : " (missing)"));
		}
	}
}
