/*
 * Holds the executable path, working directory and argument string used to start an external USI
 * engine, serialized as a data contract; Clone makes a shallow copy, which for these three string
 * properties still gives an independent object.
 */
using System;
using System.Runtime.Serialization;
namespace WhaleLibrary.Usi
{
    /// <summary>
    /// USI思考エンジンへの接続情報です。
    /// </summary>
    [Serializable, DataContract]
    public sealed class UsiConnectData
    {
        public UsiConnectData() { }

        /// <summary>
        /// Only the path is needed here; an omitted working directory or argument string stays
        /// null.
        /// </summary>
        public UsiConnectData(string filepath, string workingDir = null, string arguments = null)
        {
            this.ExeFilePath = filepath;
            this.ExeWorkingDir = workingDir;
            this.ExeArguments = arguments;
        }

        public UsiConnectData Clone()
        {
            return (UsiConnectData)this.MemberwiseClone();
        }

        /// <summary>
        /// 思考エンジンの実行ファイルのファイルパスを取得または設定します。
        /// </summary>
        [DataMember(Order = 2, IsRequired = true)]
        public string ExeFilePath { get; set; }

        /// <summary>
        /// 思考エンジンの実行ファイルの作業ディレクトリを取得または設定します。
        /// </summary>
        [DataMember(Order = 3, IsRequired = true)]
        public string ExeWorkingDir { get; set; }

        /// <summary>
        /// 思考エンジンの実行ファイルの引数を取得または設定します。
        /// </summary>
        [DataMember(Order = 4, IsRequired = true)]
        public string ExeArguments { get; set; }
    }
}
