// USI engine options: read from "option name ... type ..." lines and sent as setoption.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace WhaleLibrary.Usi
{
    /// <summary>
    /// USIオプションの型です。
    /// </summary>
    public enum UsiOptionType
    {
        Null,
        CheckBox,
        SpinBox,
        ComboBox,
        Button,
        String,
        Filename,
    }

    /// <summary>
    /// USIエンジンのオプションです。(option name ... type ...)
    /// </summary>
    public sealed class UsiOption
    {
        /// <summary>
        /// USI_Hash defaults to 256 and accepts 1 to 1048576 in SetDefault; USI_Ponder defaults to
        /// "true".
        /// </summary>
        public static readonly UsiOption USI_Hash = new UsiOption("USI_Hash", UsiOptionType.SpinBox, "256") { MinValue = 1, MaxValue = 1024 * 1024 };
        public static readonly UsiOption USI_Ponder = new UsiOption("USI_Ponder", UsiOptionType.CheckBox, "true");

        /// <summary>
        /// In Parse these words end a value, so a value token equal to one of them is cut off
        /// there.
        /// </summary>
        static readonly string[] Keywords = { "default", "min", "max", "var" };
        static readonly Dictionary<string, UsiOptionType> TypeTable = new Dictionary<string, UsiOptionType>
        {
            { "check", UsiOptionType.CheckBox }, { "spin", UsiOptionType.SpinBox }, { "combo", UsiOptionType.ComboBox },
            { "button", UsiOptionType.Button }, { "string", UsiOptionType.String }, { "filename", UsiOptionType.Filename },
        };

        public UsiOption(string name, UsiOptionType type, string defaultValue = null)
        {
            Name = name;
            OptionType = type;
            Value = defaultValue;
            ComboList = new List<string>();
            Description = name;
        }

        public string Name { get; private set; }

        public string Description { get; set; }

        public UsiOptionType OptionType { get; private set; }

        public string Value { get; private set; }

        public int MinValue { get; private set; }

        public int MaxValue { get; private set; }

        public List<string> ComboList { get; private set; }

        public UsiOption Clone()
        {
            // MemberwiseClone would share ComboList, so the clone gets its own list; the other
            // members are strings, ints or an enum.
            var clone = (UsiOption)MemberwiseClone();
            clone.ComboList = new List<string>(ComboList);
            return clone;
        }

        /// <summary>
        /// 値を設定します。型に合わない値の場合は例外を投げます。
        /// </summary>
        public void SetDefault(string value)
        {
            // Only CheckBox, SpinBox and ComboBox values are checked; the other types take any
            // value, null included.
            switch (OptionType)
            {
                case UsiOptionType.CheckBox:
                    if (value != "true" && value != "false")
                        throw new UsiException(value + ": check型の値が正しくありません。");
                    break;
                case UsiOptionType.SpinBox:
                    int n;
                    // For USI_Hash, "0" fails because it is below MinValue 1, "abc" fails to
                    // parse, and "2048" passes.
                    if (!int.TryParse(value, out n) || n < MinValue || MaxValue < n)
                        throw new UsiException(value + ": spin型の値が範囲外です。");
                    break;
                case UsiOptionType.ComboBox:
                    // List.Contains compares strings exactly, so letter case must match a "var"
                    // entry.
                    if (!ComboList.Contains(value))
                        throw new UsiException(value + ": combo型の値が候補にありません。");
                    break;
            }
            Value = value;
        }

        /// <summary>
        /// setoptionコマンドを作成します。
        /// </summary>
        public string MakeSetOptionCommand()
        {
            switch (OptionType)
            {
                case UsiOptionType.Null:
                    return null;
                case UsiOptionType.Button:
                    return "setoption name " + Name;
                default:
                    // A null or empty value is sent as "<empty>", the same marker Parse turns back
                    // into string.Empty; for example, "setoption name USI_Hash value 256".
                    return string.Format("setoption name {0} value {1}", Name, string.IsNullOrEmpty(Value) ? "<empty>" : Value);
            }
        }

        /// <summary>
        /// "option name ... type ..."の行を解析します。
        /// </summary>
        public static UsiOption Parse(string text, UsiTranslation translation = null)
        {
            // Splits on spaces and tabs and drops empty entries, so runs of whitespace count as
            // one separator.
            var tokens = (text ?? string.Empty).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            int i = tokens.IndexOf("name"), t = tokens.IndexOf("type");
            // Needs "name", at least one token between name and type, and a token after type;
            // "option name USI_Ponder type check default true" gives i = 1 and t = 3.
            if (i < 0 || t < i + 2 || t + 1 >= tokens.Count)
                throw new UsiException(text + ": optionコマンドが正しくありません。");

            UsiOptionType type;
            if (!TypeTable.TryGetValue(tokens[t + 1], out type))
                throw new UsiException(tokens[t + 1] + ": 未知のオプション型です。");

            // The name tokens are joined with single spaces, so a name with several spaces in a
            // row comes back with one.
            var name = string.Join(" ", tokens.Skip(i + 1).Take(t - i - 1));
            var option = new UsiOption(name, type);
            // After the type, each key takes the tokens up to the next keyword; "var a b var c"
            // adds "a b" and "c" to ComboList.
            for (int k = t + 2; k < tokens.Count; )
            {
                var key = tokens[k++];
                var values = tokens.Skip(k).TakeWhile(e => !Keywords.Contains(e)).ToList();
                k += values.Count;
                var value = string.Join(" ", values);
                // A key that is not a keyword still uses up the tokens after it and sets nothing.
                switch (key)
                {
                    case "default": option.Value = value == "<empty>" ? string.Empty : value; break;
                    // int.Parse throws FormatException or OverflowException here, not
                    // UsiException.
                    case "min": option.MinValue = int.Parse(value); break;
                    case "max": option.MaxValue = int.Parse(value); break;
                    case "var": option.ComboList.Add(value); break;
                }
            }
            // Description stays equal to the name unless a translation is given.
            if (translation != null)
                option.Description = translation.Translate(name, name);
            return option;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// 保存用にオプションの名前と値だけを持つクラスです。
    /// </summary>
    [Serializable, DataContract]
    public sealed class UsiOptionMin
    {
        /// <summary>
        /// Keeps only the name, type and value; MinValue, MaxValue, ComboList and Description are
        /// not stored.
        /// </summary>
        public UsiOptionMin(UsiOption option)
        {
            Name = option.Name;
            OptionType = option.OptionType;
            Value = option.Value;
        }

        [DataMember(Order = 1, IsRequired = true)]
        public string Name { get; private set; }

        [DataMember(Order = 2, IsRequired = true)]
        public UsiOptionType OptionType { get; private set; }

        [DataMember(Order = 3, IsRequired = true)]
        public string Value { get; set; }
    }
}
