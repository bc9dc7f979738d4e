/*
 * Holds the parsed contents of one EDS file: File and Device section strings, the icon, and lists
 * of connection managers, params, assemblies, groups, enums and fixed entries, all looked up by
 * key with the first match or null returned. Dummy params for undefined-byte names are kept in a
 * private dictionary apart from ParamsList, and GetParam consults that dictionary instead of the
 * list when a key has the undefined-byte prefix. GetParamFormRecursiveAssem flattens nested
 * assemblies into their primitive params and other entries, optionally keeping a running byte
 * total against EDSMaxParamsDataSize and rejecting an assembly that reaches itself again.
 * Instances are serialized through DataContract attributes, and a deserializing hook restores the
 * members the serializer leaves unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace WLRNV4CommonLibraries.EDS
{
    /// <summary>
    /// Only members marked DataMember are serialized; the import type, file names and the Fixed
    /// list are left out; the Fixed list is empty and the others take default values after loading.
    /// </summary>
    [DataContract]
    public class EDSDATA
    {
        /// <summary>
        /// Every list starts empty rather than null, so lookups and key listings work on a freshly
        /// built object.
        /// </summary>
        public EDSDATA()
        {
            //ここはxml読込時には呼ばれない

            this.IsENIPData = false;

            this.ConnectionManagerList = new List<EDSDATA_CONNECTIONMANAGER>();
            this.ParamsList = new List<EDSDATA_PARAMS>();
            this.AssemblyList = new List<EDSDATA_ASSEMBLY>();
            this.GroupsList = new List<EDSDATA_GROUP>();
            this.EnumsList = new List<EDSDATA_ENUM>();
            this.FixedList = new List<EDSDATA_FIXED>();

            //dataContractSerializerで読込んだ時のバックアップとして元の値を入れる
            this.EDSImportType = EnumEDSImportType.WindLDRRegistered;
        }

        /// <summary>
        /// DataContractSerializer runs neither the constructor nor field initializers, so without
        /// this hook FixedList and dicUndefinedByteData would be null after loading and the Fixed
        /// and undefined-byte lookups would throw.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializingEDSDATA(StreamingContext context)
        {
            this.FixedList = new List<EDSDATA_FIXED>();
            this.dicUndefinedByteData = new Dictionary<string, EDSDATA_PARAMS>();
        }

        /// <summary>
        /// Not a DataMember, so it reads false after deserialization.
        /// </summary>
        public bool IsENIPData { get; set; }

        /// <summary>
        /// EDS_LibraryからWindLDRに入るまでの間に加工された読込ファイル名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// EDS_LibraryにがEDSファイルをパースする前に、WindLDRが読込んだファイルのファイル名に変更する前の名前
        /// </summary>
        public string OrgFileName { get; set; }

        /// <summary>
        /// どこから取り込んだEDSかの区別
        /// </summary>
        public EnumEDSImportType EDSImportType { get; set; }

        #region Fileセクション

        /// <summary>
        /// EDS_GetVendNameUpgrade で返された文字列。一般的にDevice Profile のベンダ名を表す。
        /// </summary>
        [DataMember]
        public string DescText { get; set; }

        /// <summary>
        /// File：EDS_File作成日
        /// </summary>
        [DataMember]
        public string CreateDate { get; set; }

        /// <summary>
        /// File：EDS_File作成時刻
        /// </summary>
        [DataMember]
        public string CreateTime { get; set; }

        /// <summary>
        /// File：EDS_File最終変更日
        /// </summary>
        [DataMember]
        public string ModDate { get; set; }

        /// <summary>
        /// File：EDS_File最終変更時刻
        /// </summary>
        [DataMember]
        public string ModTime { get; set; }

        /// <summary>
        /// File：EDS_Fileのバージョン
        /// </summary>
        [DataMember]
        public string Revision { get; set; }
        #endregion

        #region Deviceセクション

        /// <summary>
        /// Device：ベンダコード
        /// </summary>
        [DataMember]
        public string VendCode { get; set; }

        /// <summary>
        /// Device：ベンダ名
        /// </summary>
        [DataMember]
        public string VendName { get; set; }

        /// <summary>
        /// Device：デバイスの種類
        /// </summary>
        [DataMember]
        public string ProdType { get; set; }

        /// <summary>
        /// Device：デバイスの種類(文字列)
        /// </summary>
        [DataMember]
        public string ProdTypeStr { get; set; }

        /// <summary>
        /// Device：製品コード
        /// </summary>
        [DataMember]
        public string ProdCode { get; set; }

        /// <summary>
        /// Device：製品のメジャーバージョン
        /// </summary>
        [DataMember]
        public string MajRev { get; set; }

        /// <summary>
        /// Device：製品のマイナーバージョン
        /// </summary>
        [DataMember]
        public string MinRev { get; set; }

        /// <summary>
        /// Device：製品名
        /// </summary>
        [DataMember]
        public string ProdName { get; set; }

        /// <summary>
        /// Device：カタログ
        /// </summary>
        [DataMember]
        public string Catalog { get; set; }
        #endregion

        #region Device Iconセクション
        [DataMember]
        public string Icon { get; set; }
        [DataMember]
        public byte[] IconContents { get; set; }
        #endregion

        #region Param、Assem他リストの取得

        [DataMember]
        public List<EDSDATA_CONNECTIONMANAGER> ConnectionManagerList;

        [DataMember]
        public List<EDSDATA_PARAMS> ParamsList;

        [DataMember]
        public List<EDSDATA_ASSEMBLY> AssemblyList;

        [DataMember]
        public List<EDSDATA_GROUP> GroupsList;

        [DataMember]
        public List<EDSDATA_ENUM> EnumsList;

        public List<EDSDATA_FIXED> FixedList;
        #endregion

        /// <summary>
        /// 指定のキーに合致するConnectionManager情報を取得する
        /// </summary>
        /// <param name="key">Connection Manager名</param>
        /// <returns>取得したConnectionManager情報</returns>
        public EDSDATA_CONNECTIONMANAGER GetConnectionManager(string key)
        {
            // Connection managers are matched on their paramKey field; an unknown key gives null.
            return GetEDSDATABase(this.ConnectionManagerList, item => item.paramKey == key);
        }

        #region 未定義バイトデータ領域の処理
        // 未定義バイトデータ
        //未定義バイトデータ：EDSライブラリはパラメータ情報を持っているので、OUTPUTの未定義バイトデータにも情報を持たせてしまう。未定義バイトデータは情報を持たせないのでダミー情報を持たせて切り抜ける。
        // D1 -> 255, Uint8, Alphanumeric, B8
        Dictionary<string, EDSDATA_PARAMS> dicUndefinedByteData = new Dictionary<string, EDSDATA_PARAMS>();

        /// <summary>
        /// 未定義バイトデータ分のEDSDATA_PARAMSダミー情報オブジェクトを生成する
        /// </summary>
        /// <param name="paramName">未定義バイトデータ名(UnDefinedByteData255等)</param>
        public void CreateUndefindByteDataOfEDSDATA_PARAMS(string paramName)
        {
            // Formats 209 as two-digit hex, giving the text 0xD1 placed in the dummy's paramList.
            var dataType2 = String.Format("0x{0:X2}", 209);

            var edsParam = new EDSDATA_PARAMS();
            edsParam.paramKey = paramName;

            // The values are positional; only the key and this list are filled in on the dummy, so
            // the other members of EDSDATA_PARAMS keep their defaults.
            edsParam.paramList = new List<string>()
                {
                    "0","","","0x0000",dataType2,"1","Undefined","","","0","255","0","","","","","","","","","0"
                };

            // Dictionary.Add throws ArgumentException for a name already present, so each dummy
            // name can be created only once between calls to
            // RemoveAllUndefindByteDataOfEDSDATA_PARAMS.
            this.dicUndefinedByteData.Add(paramName, edsParam);
        }

        /// <summary>
        /// 未定義バイトデータ分のダミー情報オブジェクトを削除する
        /// </summary>
        public void RemoveAllUndefindByteDataOfEDSDATA_PARAMS()
        {
            // Only the dummies are cleared; ParamsList is untouched.
            this.dicUndefinedByteData.Clear();
        }

        /// <summary>
        /// ダミー情報オブジェクトの未定義バイトデータ判定(EDSData名が未定義バイトデータ名)
        /// </summary>
        /// <param name="edsParamName">EDS名(未定義用のパラメータ名)</param>
        /// <returns>true:未定義バイトデータ</returns>
        public static bool IsUnDefinedByteData(string edsParamName)
        {
            // A case-sensitive prefix test against the enum member's name; a null argument throws,
            // which is why GetParam rejects null first.
            return edsParamName.StartsWith(EnumEDSDataType.UnDefinedByteData.ToString(), StringComparison.InvariantCulture);
        }

        #endregion

        /// <summary>
        /// EDSDATA_PARAMS情報を取得する
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public EDSDATA_PARAMS GetParam(string key)
        {
            // Null or empty keys return null before the prefix test, which would throw on null.
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            EDSDATA_PARAMS item;

            // 未定義バイトデータの場合は未定義バイトデータリストから拾う
            if (EDSDATA.IsUnDefinedByteData(key))
            {
                item = null;
                if (this.dicUndefinedByteData.ContainsKey(key))
                {
                    item = this.dicUndefinedByteData[key];
                }
                return item;
            }

            item = GetEDSDATABase(this.ParamsList, item2 => item2.paramKey == key);

            return item;
        }

        /// <summary>
        /// 指定のアセンブリ内のパラメータ/アセンブリ情報から、パラメータ情報を再帰的に取得する
        /// </summary>
        /// <param name="assemKey">Assem名(キー)</param>
        /// <param name="paramsList">パラメータ情報リスト</param>
        /// <param name="othersizeList">取得できなかった領域のサイズ情報リスト</param>
        /// <param name="currentByteSize">現在のアセンブリの占有サイズ(この値を指定して呼ぶと、指定のアセンブリサイズ/パラメータサイズを超えるのを検知し、例外を出す)</param>
        public void GetParamFormRecursiveAssem(string assemKey, ref List<Tuple<EDSDATA_PARAMS, uint>> paramsList, ref List<Tuple<uint, uint>> othersizeList, uint? currentByteSize = null)
        {
            // The walk fills local lists and appends them only after it finishes, so when an
            // exception is thrown the caller's lists stay unchanged.
            var _params = new List<Tuple<EDSDATA_PARAMS, uint>>();
            var _others = new List<Tuple<uint, uint>>();
            //ループ内のアセンブリキーチェック用スタック
            var _recursiveErrCheckingStack = new Stack<string>();
            // The root key is pushed first so an assembly that lists itself is caught as a cycle.
            _recursiveErrCheckingStack.Push(assemKey);

            // The total is passed by ref so it accumulates across the whole tree; because the
            // public parameter is not ref, the caller never sees the final total.
            this.GetParamFormRecursiveAssemSub(assemKey, ref _params, ref _others, ref _recursiveErrCheckingStack, ref currentByteSize);
            paramsList.AddRange(_params);
            othersizeList.AddRange(_others);
        }
        /// <summary>
        /// 指定のアセンブリ内のパラメータ/アセンブリ情報から、パラメータ情報を再帰的に取得する
        /// </summary>
        /// <param name="assemKey"></param>
        /// <param name="paramsList"></param>
        /// <param name="othersizeList"></param>
        /// <param name="recursiveErrCheckingStack">ループ内のアセンブリキーチェック用スタック</param>
        /// <param name="currentByteSize">現在のアセンブリの占有サイズ(この値を指定して呼ぶと、指定のアセンブリサイズ/パラメータサイズを超えるのを検知し、例外を出す)</param>
        private void GetParamFormRecursiveAssemSub(string assemKey, ref List<Tuple<EDSDATA_PARAMS, uint>> paramsList, ref List<Tuple<uint, uint>> othersizeList, ref Stack<string> recursiveErrCheckingStack, ref uint? currentByteSize)
        {
            try
            {
                var asssemData = this.GetAssembly(assemKey);
                // An unknown assembly key adds nothing; the finally block still pops this call's
                // stack entry.
                if (asssemData == null) return;

                for (int i = 0; i < asssemData.parameters.Count; i++)
                {
                    var paramKey = asssemData.parameters[i];

                    //①:Assem：子要素のアセンブリがあると、再帰的に呼んで、プリミティブ型のパラメータリストが正しく返ってこない
                    if (EDSDATAHelper.IsAssemX(paramKey))
                    {
                        // The stack holds only the keys on the current path, so the same child
                        // assembly may appear under two siblings, but a path such as Assem1 to
                        // Assem2 to Assem1 throws.
                        if (recursiveErrCheckingStack.Contains(paramKey)) throw new EDSAssemSizeOverException($"Error with circular reference to the same Assem({paramKey}) parameter");

                        // A null total switches every size check off; the flattening itself still
                        // runs.
                        if (currentByteSize != null)
                        {
                            var innerAssemsbly = this.GetAssembly(paramKey);
                            if (innerAssemsbly != null)
                            {
                                // The child's declared size is added before descending; for
                                // example a total of 380 plus a child of size 30 gives 410, which
                                // exceeds 400 and throws.
                                currentByteSize += innerAssemsbly.size;
                                if (currentByteSize > EDSConstants.EDSMaxParamsDataSize) throw new EDSAssemSizeOverException($"{nameof(EDSDATA.GetParamFormRecursiveAssem)}: BinarySize over ({currentByteSize}/{EDSConstants.EDSMaxParamsDataSize})");
                            }
                        }

                        // Pushed before the recursive call; that call's finally block pops it
                        // again.
                        recursiveErrCheckingStack.Push(paramKey);
                        GetParamFormRecursiveAssemSub(paramKey, ref paramsList, ref othersizeList, ref recursiveErrCheckingStack, ref currentByteSize);

                        continue;
                    }

                    // ②:Param
                    if (EDSDATAHelper.IsPramX(paramKey))
                    {
                        //type指定(Data Type)、be指定(Bit Encoded size)があるかどうか
                        uint ptype = asssemData.parameters_size[i] != null ? (uint)asssemData.parameters_size[i] : 0;//1パラメータあたりの組み込み情報(bit)
                        var pparam = this.GetParam(paramKey);
                        if (asssemData.parameters_size[i] == null)
                        {
                            if (pparam != null && pparam.data_size != null)
                            {
                                ptype = (uint)pparam.data_size * 8;//1パラメータあたりの組み込み情報(bit)
                            }
                        }

                        // A param key with no definition is dropped, adding an entry to neither
                        // list.
                        if (pparam != null)
                        {
                            if (currentByteSize != null)
                            {
                                if (pparam.data_size != null)
                                {
                                    // Each defined param's data_size is added in bytes; for
                                    // example 390 plus 12 gives 402 and throws.
                                    currentByteSize += pparam.data_size;
                                    if (currentByteSize > EDSConstants.EDSMaxParamsDataSize) throw new EDSAssemSizeOverException($"{nameof(EDSDATA.GetParamFormRecursiveAssem)}: BinarySize over ({currentByteSize}/{EDSConstants.EDSMaxParamsDataSize})");
                                }
                            }

                            paramsList.Add(new Tuple<EDSDATA_PARAMS, uint>(pparam, ptype));
                        }

                        continue;
                    }

                    // ③:アセンブリ、パラメータのどちらでもない(他の予約情報など)場合は、サイズのみ取得
                    //EDS_ASStructSingleElementData_Function_NoExistedとらない場合は、EDSのIsEDSDataOverSize_AssemWithFileSizeまでExceptionせず動いている
                    uint size = asssemData.parameters_size[i] ?? 0;
                    othersizeList.Add(new Tuple<uint, uint>((uint)i, size));
                }
            }
            finally
            {
                // Exactly one pop per call, balancing the root push in the public method and each
                // push before a recursive call; being in finally, it also runs when an exception
                // unwinds the recursion.
                if (recursiveErrCheckingStack.Count > 0)
                {
                    recursiveErrCheckingStack.Pop();//finallyの中にいないと、ConfigAssem()でExceptionになった時いきなりFinallyに飛ぶので、永久に取り出されない※ 
                }
            }
        }

        /// <summary>
        /// 指定のEnums情報を取得する
        /// </summary>
        /// <param name="enumNumber"></param>
        /// <returns></returns>
        public EDSDATA_ENUM GetEnums(Int32 enumNumber)
        {
            // The key is built as Enum followed by the number, so 3 looks up Enum3.
            return this.GetEnums("Enum" + enumNumber);
        }

        /// <summary>
        /// 指定のEnums情報を取得する
        /// </summary>
        /// <param name="key">キー(Enum+数値)</param>
        /// <returns>取得したEnums情報</returns>
        public EDSDATA_ENUM GetEnums(string key)
        {
            return GetEDSDATABase(this.EnumsList, item => item.enumKey == key);
        }

        /// <summary>
        /// 指定のFixedを取得する
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public EDSDATA_FIXED GetFixed(string key)
        {
            // FixedList is refilled empty after deserialization, so this returns null for every
            // key on a loaded object.
            return GetEDSDATABase(this.FixedList, item => item.fixedKey == key);
        }

        /// <summary>
        /// 指定のアセンブリを取得する
        /// </summary>
        /// <param name="key">Assem名</param>
        /// <returns>アセンブリ情報</returns>
        public EDSDATA_ASSEMBLY GetAssembly(string key)
        {
            return GetEDSDATABase(this.AssemblyList, item => item.assemKey == key);
        }

        /// <summary>
        /// 指定のグループを取得する
        /// </summary>
        /// <param name="key">グループキー</param>
        /// <returns>グループ情報</returns>
        public EDSDATA_GROUP GetGroup(string key)
        {
            return GetEDSDATABase(this.GroupsList, item => item.groupKey == key);
        }

        /// <summary>
        /// Returns the first item the predicate accepts, or default(T), which is null for these
        /// classes; a null list makes Where throw.
        /// </summary>
        protected T GetEDSDATABase<T>(List<T> list, Func<T, bool> extractionFunc)
        {
            var ret = default(T);
            var items = list.Where(extractionFunc);
            if (0 < items.Count())
            {
                ret = items.First();
            }
            return ret;
        }

        /// <summary>
        /// 指定のキーに合致するパラメータ情報の存在を判定する
        /// </summary>
        /// <param name="key">パラメータキー</param>
        /// <returns></returns>
        public bool ContainParam(string key)
        {
            // Only ParamsList is searched, so undefined-byte dummies report false here even though
            // GetParam returns them.
            return ContainEDSDATABase(this.ParamsList, item => item.paramKey == key);
        }

        /// <summary>
        /// 指定のアセンブリを検索する
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ContainAssembly(string key)
        {
            return ContainEDSDATABase(this.AssemblyList, item => item.assemKey == key);
        }
        /// <summary>
        /// 指定のグループを検索する
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ContainGroup(string key)
        {
            return ContainEDSDATABase(this.GroupsList, item => item.groupKey == key);
        }


        protected bool ContainEDSDATABase<T>(List<T> list, Func<T, bool> extractionFunc)
        {
            return 0 < list.Where(extractionFunc).Count();
        }


        /// <summary>
        /// Assemblyの中にあるパラメータの使用箇所の存在を検索する
        /// </summary>
        /// <param name="paramsKey">パラメータキー</param>
        /// <param name="assemParametersList">アセンブリのパラメータリスト</param>
        /// <param name="paramIndexList">存在が確認された場合、見つけたインデックスを格納するリスト</param>
        /// <returns>パラメータが1つでも見つかればTrue</returns>
        public bool ContainParamInAssemby(string paramsKey, List<string> assemParametersList, out List<int> paramIndexList)
        {
            // Every index holding an exact match is collected in ascending order; an empty list
            // gives false with an empty index list.
            paramIndexList = new List<int>();
            for (int i = 0; i < assemParametersList.Count; i++)
            {
                if (assemParametersList[i] == paramsKey)
                {
                    paramIndexList.Add(i);
                }
            }
            return 0 < paramIndexList.Count;
        }

        /// <summary>
        /// パラメータキーのリストを取得する
        /// </summary>
        /// <returns></returns>
        public List<string> GetKeyListFromParams()
        {
            // Keys come in list order and include duplicates; undefined-byte dummies are not
            // included.
            return ParamsList.Select(item => item.paramKey).ToList();
        }

        /// <summary>
        /// アセンブリキーのリストを取得する
        /// </summary>
        /// <returns></returns>
        public List<string> GetKeyListFromAssembly()
        {
            return AssemblyList.Select(item => item.assemKey).ToList();
        }

        /// <summary>
        /// グループキーのリストを取得する
        /// </summary>
        /// <returns></returns>
        public List<string> GetKeyListFromGroups()
        {
            return GroupsList.Select(item => item.groupKey).ToList();
        }

    }
}
