/*
 * Loads a per-engine translation file of option descriptions and answers lookups from it. Open
 * finds the file, reads it as UTF-8 and builds the dictionary through ParseLineList and ParseLine.
 * Translate then returns the description for a name, or the caller's default when there is none. A
 * failed Open leaves the previous dictionary in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Ragnarok;
using Ragnarok.Utility;
using System.Linq;

namespace WhaleLibrary.Usi
{
	/// <summary>
	/// USIエンジンの中の変数の説明文を翻訳します。
	/// </summary>
	public sealed class UsiTranslation
	{
		/// <summary>
		/// Equality is by key only, so Distinct keeps one entry per option name and ToDictionary
		/// does not throw on a repeated name.
		/// </summary>
		private class KeyComparer : IEqualityComparer<KeyValuePair<string, string>>
		{
			public bool Equals(KeyValuePair<string, string> x, KeyValuePair<string, string> y)
			{
				return x.Key == y.Key;
			}
			public int GetHashCode(KeyValuePair<string, string> obj)
			{
				return obj.Key.GetHashCode();
			}
		}

		private Dictionary<string, string> dic = new Dictionary<string, string>();


		/// <summary>
		/// ファイルパスからの翻訳ファイルパスを取得します。
		/// </summary>
		private static string GetFilePath(string enginePath, string workingDir)
		{
			// For example, an engine file "engine.exe" maps to "engine_ja.txt" in the given
			// folder.
			string titleName = Path.GetFileNameWithoutExtension(enginePath);
			return Path.Combine(workingDir, titleName + "_ja.txt");
		}

		/// <summary>
		/// 翻訳ファイルを開きます。
		/// </summary>
		public bool Open(string enginePath, string workingDir)
		{
			try
			{
				string path = GetFilePath(enginePath, workingDir);
				string[] lines;
				if (!File.Exists(path))
				{
					// workingDirにファイルが無い場合は、エンジンと同じフォルダも探します。
					string dir = Path.GetDirectoryName(enginePath);
					// Second location: the engine's own folder. If the file is in neither place,
					// Open returns false without touching the dictionary.
					path = GetFilePath(enginePath, dir);
					if (!File.Exists(path)) { return false; }
				}
				lines = File.ReadAllLines(path, Encoding.UTF8);
				dic = ParseLineList(lines);
				return true;
			}
			catch (Exception e)
			{
				// Non-fatal errors are logged and turned into a false return.
				Ragnarok.Util.ThrowIfFatal(e); Log.ErrorException(e, "翻訳ファイルのオープンに失敗しました。");
			}
			return false;
		}

		/// <summary>
		/// 翻訳ファイルの行リストをパースし、変数名と説明文で構成された辞書を作成します。
		/// </summary>
		public static Dictionary<string, string> ParseLineList(IEnumerable<string> lines)
		{
			// Blank and whitespace-only lines are dropped early, and comment or malformed lines
			// fall out where ParseLine returns null.
			return lines.Where(e => !string.IsNullOrEmpty(e)).Select(e => e.Trim())
				.Where(e => !string.IsNullOrEmpty(e) && !string.IsNullOrWhiteSpace(e))
				.Select(e => ParseLine(e)).Where(e => e.HasValue).Select(e => e.Value)
				.Distinct(new KeyComparer()).ToDictionary(e => e.Key, e => e.Value);
		}

		/// <summary>
		/// 翻訳ファイルの行をパースし、変数名と説明文のキーバリューをを作成します。
		/// </summary>
		public static KeyValuePair<string, string>? ParseLine(string line)
		{
			if (string.IsNullOrEmpty(line)) { return null; }
			line = line.Trim();
			if (line.Length == 0 || line[0] == '#') { return null; }
			// The name ends at the first space, tab or full-width space. For example, "Hash ハッシュ"
			// gives ("Hash", "ハッシュ"), while a line with no separator gives null.
			int i = line.IndexOfAny(" \t　".ToCharArray());
			if (i <= 0) { return null; }
			return new KeyValuePair<string, string>(line.Substring(0, i).Trim(), line.Substring(i + 1).Trim());
		}

		/// <summary>
		/// 変数から説明文を取得します。
		/// </summary>
		public string Translate(string name, string defaultValue)
		{
			if (dic == null) { return defaultValue; }
			string value;
			if (!dic.TryGetValue(name, out value)) { return defaultValue; }
			return value;
		}
	}
}
