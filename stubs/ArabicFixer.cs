// Stand-in for Arabic Support's ArabicFixer: it shapes no letters, it only drops the tashkeel
// marks when they are not wanted and writes digits as Hindu numbers when asked.
using System.Text;

namespace ArabicSupport {
	public static class ArabicFixer {
		public static string Fix (string text, bool tashkeel, bool hinduNumbers) {
			var fixedText = new StringBuilder();
			foreach (char c in text) {
				if (!tashkeel && c >= '\u064B' && c <= '\u0652')
					continue;
				fixedText.Append(hinduNumbers && c >= '0' && c <= '9' ? (char)(c - '0' + '\u0660') : c);
			}
			return fixedText.ToString();
		}
	}
}
