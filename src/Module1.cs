/*
 * Returns the string with each character XOR-ed against n, but only when called from this same
 * assembly; other callers get null.
 */
using System.Reflection;
using System.Text;

internal class Module1
{
	public static string SERT(string e, int n)
	{
		if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName)
		{
			string text = e;
			StringBuilder stringBuilder = new StringBuilder();
			for (int num = 0; num < text.Length; num++)
			{
				char c = text[num];
				stringBuilder.Append((char)(c ^ n));
			}
			return stringBuilder.ToString();
		}
		return null;
	}
}
