/*
 * Returns the string with each character XOR-ed against key, but only when called from this same
 * assembly; other callers get null.
 */
using System.Reflection;
using System.Text;

internal class Module1
{
	public static string SERT(string text, int key)
	{
		if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName)
		{
			StringBuilder stringBuilder = new StringBuilder();
			for (int index = 0; index < text.Length; index++)
			{
				char c = text[index];
				stringBuilder.Append((char)(c ^ key));
			}
			return stringBuilder.ToString();
		}
		return null;
	}
}
