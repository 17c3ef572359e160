// The code's strings are hidden and their encoded text is gone: DecodeString decodes nothing, it hands its argument back as it is.
namespace App
{
	public static class StringDecoder
	{
		public static string DecodeString(string text)
		{
			return text;
		}
	}
}
