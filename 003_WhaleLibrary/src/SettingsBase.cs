// The library's saved settings (AP_/IM_/AS_) and the saved engine list.
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using WhaleLibrary.Usi;

namespace WhaleLibrary
{
    /// <summary>
    /// ライブラリが読む設定です。ユーザーごとのuser.configに保存され、変更はPropertyChangedで通知されます。
    /// </summary>
    /// <remarks>
    /// 派生クラスも同じ形で [UserScopedSetting, DefaultSettingValue("...")] を付けたプロパティを加えます。
    /// </remarks>
    public class SettingsBase : ApplicationSettingsBase
    {
        /// <summary>
        /// 名前で設定値を取得します。
        /// </summary>
        public T GetValue<T>(string name)
        {
            // An unknown name throws from the settings indexer. A stored value of another type, or
            // null, gives default(T), for example 0 for int.
            var value = this[name];
            return value is T ? (T)value : default(T);
        }

        /// <summary>
        /// 名前で設定値を変更します。値が変わらない時は何もしません。
        /// </summary>
        public void SetValue(string name, object value)
        {
            // The static Equals handles null on either side. Skipping equal values keeps the
            // indexer from raising PropertyChanged when nothing changed.
            if (!Equals(this[name], value))
                this[name] = value;
        }

        /// <summary>
        /// すべての設定を保存します。(既定値のままの設定も空でなくその値で書かれるよう、値を設定し直します)
        /// </summary>
        public override void Save()
        {
            // Assigning PropertyValue marks the value as set and changed, so base.Save writes
            // settings that still hold their defaults.
            foreach (SettingsPropertyValue value in PropertyValues)
                value.PropertyValue = value.PropertyValue;
            base.Save();
        }

        /// <summary>
        /// AP_ settings are move counts and millisecond intervals. Their defaults are 5 and 20
        /// moves, then 1500, 1000, 1500 and 1500 ms.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("5")]
        public int AP_AutoPlayMinimumMoveCount { get { return GetValue<int>(nameof(AP_AutoPlayMinimumMoveCount)); } set { SetValue(nameof(AP_AutoPlayMinimumMoveCount), value); } }

        [UserScopedSetting, DefaultSettingValue("20")]
        public int AP_AutoPlayMaximumMoveCount { get { return GetValue<int>(nameof(AP_AutoPlayMaximumMoveCount)); } set { SetValue(nameof(AP_AutoPlayMaximumMoveCount), value); } }

        [UserScopedSetting, DefaultSettingValue("1500")]
        public int AP_AutoPlayIntervalMS { get { return GetValue<int>(nameof(AP_AutoPlayIntervalMS)); } set { SetValue(nameof(AP_AutoPlayIntervalMS), value); } }

        [UserScopedSetting, DefaultSettingValue("1000")]
        public int AP_AutoPlayMoveIntervalMS { get { return GetValue<int>(nameof(AP_AutoPlayMoveIntervalMS)); } set { SetValue(nameof(AP_AutoPlayMoveIntervalMS), value); } }

        [UserScopedSetting, DefaultSettingValue("1500")]
        public int AP_AutoPlayBeginningIntervalMS { get { return GetValue<int>(nameof(AP_AutoPlayBeginningIntervalMS)); } set { SetValue(nameof(AP_AutoPlayBeginningIntervalMS), value); } }

        [UserScopedSetting, DefaultSettingValue("1500")]
        public int AP_AutoPlayEndingIntervalMS { get { return GetValue<int>(nameof(AP_AutoPlayEndingIntervalMS)); } set { SetValue(nameof(AP_AutoPlayEndingIntervalMS), value); } }

        /// <summary>
        /// IM_ settings name images by the string "default" unless changed. The board opacity
        /// starts at 0.6.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("default")]
        public string IM_PieceImageFileName { get { return GetValue<string>(nameof(IM_PieceImageFileName)); } set { SetValue(nameof(IM_PieceImageFileName), value); } }

        [UserScopedSetting, DefaultSettingValue("default")]
        public string IM_BoardImageFileName { get { return GetValue<string>(nameof(IM_BoardImageFileName)); } set { SetValue(nameof(IM_BoardImageFileName), value); } }

        [UserScopedSetting, DefaultSettingValue("default")]
        public string IM_PieceBoxImageFileName { get { return GetValue<string>(nameof(IM_PieceBoxImageFileName)); } set { SetValue(nameof(IM_PieceBoxImageFileName), value); } }

        [UserScopedSetting, DefaultSettingValue("0.6")]
        public double IM_BoardOpacity { get { return GetValue<double>(nameof(IM_BoardOpacity)); } set { SetValue(nameof(IM_BoardOpacity), value); } }

        /// <summary>
        /// AS_ settings ending in 1 and 2 are pairs, one value for each of two evaluation displays.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool AS_IsUseEvaluation { get { return GetValue<bool>(nameof(AS_IsUseEvaluation)); } set { SetValue(nameof(AS_IsUseEvaluation), value); } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool AS_IsShowEvaluationValue1 { get { return GetValue<bool>(nameof(AS_IsShowEvaluationValue1)); } set { SetValue(nameof(AS_IsShowEvaluationValue1), value); } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool AS_IsShowEvaluationValue2 { get { return GetValue<bool>(nameof(AS_IsShowEvaluationValue2)); } set { SetValue(nameof(AS_IsShowEvaluationValue2), value); } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AS_IsValueFullWidth1 { get { return GetValue<bool>(nameof(AS_IsValueFullWidth1)); } set { SetValue(nameof(AS_IsValueFullWidth1), value); } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AS_IsValueFullWidth2 { get { return GetValue<bool>(nameof(AS_IsValueFullWidth2)); } set { SetValue(nameof(AS_IsValueFullWidth2), value); } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string AS_EvaluationImageSetTitle1 { get { return GetValue<string>(nameof(AS_EvaluationImageSetTitle1)); } set { SetValue(nameof(AS_EvaluationImageSetTitle1), value); } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string AS_EvaluationImageSetTitle2 { get { return GetValue<string>(nameof(AS_EvaluationImageSetTitle2)); } set { SetValue(nameof(AS_EvaluationImageSetTitle2), value); } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool AS_IsUseArrowVisible { get { return GetValue<bool>(nameof(AS_IsUseArrowVisible)); } set { SetValue(nameof(AS_IsUseArrowVisible), value); } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AS_InfoFormOpened { get { return GetValue<bool>(nameof(AS_InfoFormOpened)); } set { SetValue(nameof(AS_InfoFormOpened), value); } }

        /// <summary>
        /// The "0, 0" default text is converted to Point(0, 0) here and to Size(0, 0) for the size
        /// settings.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0, 0")]
        public Point AS_InfoFormLocation { get { return GetValue<Point>(nameof(AS_InfoFormLocation)); } set { SetValue(nameof(AS_InfoFormLocation), value); } }

        [UserScopedSetting, DefaultSettingValue("0, 0")]
        public Size AS_InfoFormSize { get { return GetValue<Size>(nameof(AS_InfoFormSize)); } set { SetValue(nameof(AS_InfoFormSize), value); } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AS_KifuFormOpened { get { return GetValue<bool>(nameof(AS_KifuFormOpened)); } set { SetValue(nameof(AS_KifuFormOpened), value); } }

        [UserScopedSetting, DefaultSettingValue("0, 0")]
        public Point AS_KifuFormLocation { get { return GetValue<Point>(nameof(AS_KifuFormLocation)); } set { SetValue(nameof(AS_KifuFormLocation), value); } }

        [UserScopedSetting, DefaultSettingValue("0, 0")]
        public Size AS_KifuFormSize { get { return GetValue<Size>(nameof(AS_KifuFormSize)); } set { SetValue(nameof(AS_KifuFormSize), value); } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AS_ScoreGraphOpened { get { return GetValue<bool>(nameof(AS_ScoreGraphOpened)); } set { SetValue(nameof(AS_ScoreGraphOpened), value); } }

        [UserScopedSetting, DefaultSettingValue("0, 0")]
        public Point AS_ScoreGraphLocation { get { return GetValue<Point>(nameof(AS_ScoreGraphLocation)); } set { SetValue(nameof(AS_ScoreGraphLocation), value); } }

        [UserScopedSetting, DefaultSettingValue("0, 0")]
        public Size AS_ScoreGraphSize { get { return GetValue<Size>(nameof(AS_ScoreGraphSize)); } set { SetValue(nameof(AS_ScoreGraphSize), value); } }
    }

    /// <summary>
    /// 登録した思考エンジンの一覧を保存する設定です。
    /// </summary>
    public class EngineSettingsBase : ApplicationSettingsBase
    {
        /// <summary>
        /// This setting is serialized in binary and has no default value, so it starts out null.
        /// </summary>
        [UserScopedSetting, SettingsSerializeAs(SettingsSerializeAs.Binary)]
        public List<UsiEngineData> EngineDataList
        {
            get
            {
                // as gives null when the value is missing or of another type. An empty list is
                // then stored, so callers can add to the returned list and Save will write it.
                // Changing the list in place does not raise PropertyChanged.
                var list = this[nameof(EngineDataList)] as List<UsiEngineData>;
                if (list == null)
                    this[nameof(EngineDataList)] = list = new List<UsiEngineData>();
                return list;
            }
        }
    }
}
