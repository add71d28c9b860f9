/*
 * Describes one engine entry: its id, type, display name, author, connection data, option list,
 * state-change timeout and priority flag, serialized as a data contract. Factory methods build a
 * null entry with an empty Guid, the player entry with the player engine's fixed Guid, or a
 * computer entry around a UsiConnectData. FromEngine and Update copy name, author, options,
 * timeout and priority back from a computer engine, turning its options into UsiOptionMin items.
 * PonderOption and UsePonder read the ponder setting from the stored list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
namespace WhaleLibrary.Usi
{
    /// <summary>
    /// USI思考エンジンの情報です。
    /// </summary>
    [Serializable,DataContract]
    public sealed class UsiEngineData
    {
        /// <summary>
        /// Whaleの既定値「60秒」を取得します。
        /// </summary>
        public static TimeSpan DefaultStateChangeTimeout = TimeSpan.FromSeconds(60);

        /// <summary>
        /// エンジンなしの<see cref="UsiEngineData"/>を作成します。
        /// </summary>
        /// <returns>エンジンなしの<see cref="UsiEngineData"/>が返ります。</returns>
        public static UsiEngineData CreateNull()
        {
            // The private constructor runs before the initializer, so this entry still carries an
            // empty UsiConnectData, an empty option list, the default timeout and IsLowPriority
            // set to true.
            return new UsiEngineData()
            {
                Id = Guid.Empty,
                EngineType = UsiEngineType.Null,
                Name = "なし",
                Author = string.Empty
            };
        }

        /// <summary>
        /// プレイヤーの<see cref="UsiEngineData"/>を作成します。
        /// </summary>
        /// <returns>プレイヤーの<see cref="UsiEngineData"/>が返ります。</returns>
        public static UsiEngineData CreatePlayer()
        {
            return new UsiEngineData()
            {
                Id = Engine.UsiPlayerEngine.PlayerGuid,
                EngineType = UsiEngineType.Player,
                Name = "あなた",
                Author = "あなた"
            };
        }

        /// <summary>
        /// 指定の接続情報の<see cref="UsiEngineData"/>を作成します。
        /// </summary>
        /// <param name="connectData">思考エンジンへの接続情報です。</param>
        /// <param name="id">エンジンのIDです。nullの場合は新しいIDが作成されます。</param>
        /// <returns>指定の接続情報の<see cref="UsiEngineData"/>が返ります。</returns>
        public static UsiEngineData CreateEngine(UsiConnectData connectData, Guid? id = null)
        {
            // A null id gets Guid.NewGuid(), so two calls without an id give different ids; Name
            // and Author stay empty until Update fills them.
            return new UsiEngineData()
            {
                Id = id.HasValue ? id.Value : Guid.NewGuid(),
                EngineType = UsiEngineType.Computer,
                Name = string.Empty,
                Author = string.Empty,
                ConnectData = connectData,
            };
        }

        /// <summary>
        /// 思考エンジンから<see cref="UsiEngineData"/>を作成します。
        /// </summary>
        /// <param name="cengine">思考エンジンです。</param>
        /// <returns>指定の思考エンジンの<see cref="UsiEngineData"/>が返ります。</returns>
        public static UsiEngineData FromEngine(Engine.UsiComputerEngine cengine)
        {
            if (cengine == null)
            {
                throw new ArgumentNullException("cengine");
            }

            // The engine's own id is passed so the entry keeps it instead of receiving a new one;
            // Update then overwrites the empty name and author.
            UsiEngineData e = UsiEngineData.CreateEngine(cengine.ConnectData, cengine.Id);

            e.Update(cengine);

            return e;
        }

        /// <summary>
        /// These defaults reach every factory result because object initializers run after this
        /// body; DataContractSerializer does not run constructors, so deserialized instances get
        /// their values only from the required members.
        /// </summary>
        private UsiEngineData()
        {
            this.ConnectData = new UsiConnectData();
            this.OptionList = new List<UsiOptionMin>();
            this.StateChangeTimeout = DefaultStateChangeTimeout;
            this.IsLowPriority = true;
        }

        /// <summary>
        /// MemberwiseClone is shallow: the clone shares the same ConnectData object and OptionList
        /// list, so changing either through the clone also changes the original.
        /// </summary>
        public UsiEngineData Clone()
        {
            return (UsiEngineData)this.MemberwiseClone();
        }

        /// <summary>
        /// エンジンのIDを取得します。
        /// </summary>
        [DataMember(Order = 1, IsRequired = true)]
        public Guid Id { get; private set; }

        /// <summary>
        /// エンジンのタイプを取得します。
        /// </summary>
        [DataMember(Order = 2, IsRequired = true)]
        public UsiEngineType EngineType { get; private set; }

        /// <summary>
        /// 思考エンジンの名前を取得または設定します。
        /// </summary>
        [DataMember(Order = 3, IsRequired = true)]
        public string Name { get; set; }

        /// <summary>
        /// 思考エンジンの作者名を取得または設定します。
        /// </summary>
        [DataMember(Order = 4, IsRequired = true)]
        public string Author { get; set; }

        /// <summary>
        /// 思考エンジンへの接続情報を取得または設定します。
        /// </summary>
        [DataMember(Order = 10, IsRequired = true)]
        public UsiConnectData ConnectData { get; set; }

        /// <summary>
        /// エンジンオプションを取得または設定します。
        /// </summary>
        [DataMember(Order = 7, IsRequired = true)]
        public List<UsiOptionMin> OptionList { get; set; }

        /// <summary>
        /// 状態を変更するときのタイムアウト値を取得または設定します。
        /// </summary>
        [DataMember(Order = 9, IsRequired = true)]
        public TimeSpan StateChangeTimeout { get; set; }

        /// <summary>
        /// エンジンの優先度を下げるか否かを取得または設定します。
        /// </summary>
        [DataMember(Order = 8, IsRequired = true)]
        public bool IsLowPriority { get; set; }

        public UsiOptionMin PonderOption
        {
            get
            {
                // Matches both the name and the option type of UsiOption.USI_Ponder and returns
                // the first match, or null when none exists.
                return this.OptionList.FirstOrDefault(e => e.Name == UsiOption.USI_Ponder.Name && e.OptionType == UsiOption.USI_Ponder.OptionType);
            }
        }

        public bool UsePonder
        {
            get
            {
                var po = this.PonderOption;
                if (po == null)
                {
                    return false;
                }
                else
                {
                    // The comparison is exact and case-sensitive: "true" yields true, while "True"
                    // or any other string yields false.
                    return po.Value == "true";
                }
            }
        }

        /// <summary>
        /// There is no null check here; FromEngine guards its argument, but direct callers must
        /// pass a non-null engine.
        /// </summary>
        public void Update(Engine.UsiComputerEngine cengine)
        {
            this.Name = cengine.Name;
            this.Author = cengine.Author;
            // The list is replaced rather than merged, so stored options the engine no longer
            // reports are dropped.
            this.OptionList = cengine.OptionList.Select(e => new UsiOptionMin(e)).ToList();
            this.StateChangeTimeout = cengine.StateChangeTimeout;
            this.IsLowPriority = cengine.IsLowPriority;
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
