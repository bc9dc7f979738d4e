/*
 * Stores and hands out the BACnet/IP table's contents: three single objects (base data, device
 * data, network-port data) and nine lists of analog, binary and multi-state input, output and
 * value objects. Callers fill the table through the Set and Add methods, then read it back through
 * the Get methods or the read-only properties. Both return the same object and list references
 * held in the backing fields, not copies. CompareMultiStateValue orders multi-state-value entries
 * by the number found in their identifiers. The static counters total the list sizes and skip any
 * null list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GartaVan.BACNet.Interface;


namespace GartaVan.BACNet.DataClasses
{
    public partial class BACnetIPDataTable : IBACnetIPDataTable
    {
        /// <summary>
        /// MultiStateValue的數據排序
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static int CompareMultiStateValue(BACnetIPMultiStateValueData x, BACnetIPMultiStateValueData y)
        {
            // The signature matches Comparison<T>, so it can be passed to List.Sort. Every
            // non-digit character is stripped: "multi-state-value,12" becomes "12", and digits
            // anywhere else in the identifier join the same number, so "MSV2:5" becomes "25". A
            // null Object_Identifier makes Regex.Replace throw ArgumentNullException.
            string xString = System.Text.RegularExpressions.Regex.Replace(x.Object_Identifier, @"[^\d]", "", System.Text.RegularExpressions.RegexOptions.None);
            // Both identifiers are stripped before either is parsed, so a null y throws even when
            // x would fail to parse.
            string yString = System.Text.RegularExpressions.Regex.Replace(y.Object_Identifier, @"[^\d]", "", System.Text.RegularExpressions.RegexOptions.None);

            int xInt = -1;
            int yInt = -1;
            // TryParse fails when nothing but non-digits was present (an empty string remains) or
            // when the digits exceed int range, such as "99999999999". The pair is then reported
            // as equal (0), so such entries get no defined order against the others.
            if(!int.TryParse(xString, out xInt))
            {
                return 0;
            }
            // Checked only after x parsed, with the same outcome: 0, no ordering.
            if (!int.TryParse(yString, out yInt))
            {
                return 0;
            }

            // The regex also removed any minus sign, so both values are non-negative here.
            // Comparing them as integers means "MSV,3" and "MSV,12" are compared as 3 and 12; a
            // plain string comparison would put "12" first because '1' sorts before '3'. The
            // result of CompareInstances is returned unchanged.
            return CompareInstances(xInt, yInt);
        }

        #region 存取Function(used in Ladder)
        /// <summary>
        /// The single-object setters overwrite their field with no null check. The matching
        /// getters, and IPBaseDataOfBACnet for the base data, return whatever was last stored here.
        /// </summary>
        public void SetBacnetIPBaseData(BACnetIPBaseData data)
        {
            this.bacnetIPBaseData = data;
        }

        public BACnetIPBaseData GetBacnetIPBaseData()
        {
            return this.bacnetIPBaseData;
        }

        /// <summary>
        /// BACnetIPDeviceData is a class, so the table keeps the caller's reference and later edits
        /// made through it show in GetBACnetIPDeviceData. Its Clone gives a shallow copy when a
        /// separate instance is wanted.
        /// </summary>
        public void SetBACnetIPDeviceData(BACnetIPDeviceData data)
        {
            this.bacnetIPDeviceData = data;
        }
        public BACnetIPDeviceData GetBACnetIPDeviceData()
        {
            return this.bacnetIPDeviceData;
        }

        public void SetBACnetIPNetworkPortData(BACnetIPNetworkPortData data)
        {
            this.bacnetIPNetworkPortData = data;
        }

        public BACnetIPNetworkPortData GetBACnetIPNetworkPortData()
        {
            return this.bacnetIPNetworkPortData;
        }

        /// <summary>
        /// Appends to the current list instance with no duplicate check. The entry also appears in
        /// any list reference obtained earlier from the getters, or in the list passed to the
        /// matching Set method. If a Set method stored null, the call throws
        /// NullReferenceException.
        /// </summary>
        public void AddBACnetIPAnalogInputData(BACnetIPAnalogInputData data)
        {
            this.bacnetIPAnalogInputDataList.Add(data);
        }

        public void AddBACnetIPAnalogOutputData(BACnetIPAnalogOutputData data)
        {
            this.bacnetIPAnalogOutputDataList.Add(data);
        }

        public void AddBACnetIPAnalogValueData(BACnetIPAnalogValueData data)
        {
            this.bacnetIPAnalogValueDataList.Add(data);
        }

        public void AddBACnetIPBinaryInputData(BACnetIPBinaryInputData data)
        {
            this.bacnetIPBinaryInputDataList.Add(data);
        }


        public void AddBACnetIPBinaryOutputData(BACnetIPBinaryOutputData data)
        {
            this.bacnetIPBinaryOutputDataList.Add(data);
        }

        public void AddBACnetIPBinaryValueData(BACnetIPBinaryValueData data)
        {
            this.bacnetIPBinaryValueDataList.Add(data);
        }

        public void AddBACnetIPMultiStateInputData(BACnetIPMultiStateInputData data)
        {
            this.bacnetIPMultiStateInputDataList.Add(data);
        }

        /// <summary>
        /// List getters return the live list, not a copy, so sorting, adding or removing through it
        /// changes the table itself. For example,
        /// GetBACnetIPMultiStateValueDataList().Sort(CompareMultiStateValue) reorders the stored
        /// entries in place.
        /// </summary>
        public List<BACnetIPAnalogInputData> GetBACnetIPAnalogInputDataList()
        {
            return this.bacnetIPAnalogInputDataList;
        }

        public List<BACnetIPAnalogOutputData> GetBACnetIPAnalogOutputDataList()
        {
            return this.bacnetIPAnalogOutputDataList;
        }

        public List<BACnetIPAnalogValueData> GetBACnetIPAnalogValueDataList()
        {
            return this.bacnetIPAnalogValueDataList;
        }

        public List<BACnetIPBinaryInputData> GetBACnetIPBinaryInputDataList()
        {
            return this.bacnetIPBinaryInputDataList;
        }

        public List<BACnetIPBinaryOutputData> GetBACnetIPBinaryOutputDataList()
        {
            return this.bacnetIPBinaryOutputDataList;
        }

        public List<BACnetIPBinaryValueData> GetBACnetIPBinaryValueDataList()
        {
            return this.bacnetIPBinaryValueDataList;
        }

        public List<BACnetIPMultiStateInputData> GetBACnetIPMultiStateInputDataList()
        {
            return this.bacnetIPMultiStateInputDataList;
        }

        public List<BACnetIPMultiStateOutputData> GetBACnetIPMultiStateOutputDataList()
        {
            return this.bacnetIPMultiStateOutputDataList;
        }                                                    
        public List<BACnetIPMultiStateValueData> GetBACnetIPMultiStateValueDataList()
        {
            return this.bacnetIPMultiStateValueDataList;
        }

        /// <summary>
        /// List setters take the caller's list by reference. References handed out earlier keep
        /// pointing at the old list, and later changes to the caller's list show through the table.
        /// Null is accepted here, but it makes the matching Add, indexed Get, Count and Clear calls
        /// throw.
        /// </summary>
        public void SetBACnetIPAnalogInputDataList(List<BACnetIPAnalogInputData> list)
        {
            this.bacnetIPAnalogInputDataList = list;
        }

        public void SetBACnetIPAnalogOutputDataList(List<BACnetIPAnalogOutputData> list)
        {
            this.bacnetIPAnalogOutputDataList = list;
        }

        public void SetBACnetIPAnalogValueDataList(List<BACnetIPAnalogValueData> list)
        {
            this.bacnetIPAnalogValueDataList = list;
        }

        public void SetBACnetIPBinaryInputDataList(List<BACnetIPBinaryInputData> list)
        {
            this.bacnetIPBinaryInputDataList = list;
        }

        public void SetBACnetIPBinaryOutputDataList(List<BACnetIPBinaryOutputData> list)
        {
            this.bacnetIPBinaryOutputDataList = list;
        }

        public void SetBACnetIPBinaryValueDataList(List<BACnetIPBinaryValueData> list)
        {
            this.bacnetIPBinaryValueDataList = list;
        }

        public void SetBACnetIPMultiStateInputDataList(List<BACnetIPMultiStateInputData> list)
        {
            this.bacnetIPMultiStateInputDataList = list;
        }

        public void SetBACnetIPMultiStateOutputDataList(List<BACnetIPMultiStateOutputData> list)
        {
            this.bacnetIPMultiStateOutputDataList = list;
        }

        public void SetBACnetIPMultiStateValueDataList(List<BACnetIPMultiStateValueData> list)
        {
            this.bacnetIPMultiStateValueDataList = list;
        }

        /// <summary>
        /// Indexed getters use the list indexer directly. An index below 0, or not less than the
        /// matching Count, throws ArgumentOutOfRangeException; index 3 on a list of 3 entries is an
        /// example.
        /// </summary>
        public BACnetIPAnalogInputData GetBACnetIPAnalogInputData(int index)
        {
            return this.bacnetIPAnalogInputDataList[index];
        }

        public BACnetIPAnalogOutputData GetBACnetIPAnalogOutputData(int index)
        {
            return this.bacnetIPAnalogOutputDataList[index];
        }

        public BACnetIPAnalogValueData GetBACnetIPAnalogValueData(int index)
        {
            return this.bacnetIPAnalogValueDataList[index];
        }

        public BACnetIPBinaryInputData GetBACnetIPBinaryInputData(int index)
        {
            return this.bacnetIPBinaryInputDataList[index];
        }

        public BACnetIPBinaryOutputData GetBACnetIPBinaryOutputData(int index)
        {
            return this.bacnetIPBinaryOutputDataList[index];
        }

        public BACnetIPBinaryValueData GetBACnetIPBinaryValueData(int index)
        {
            return this.bacnetIPBinaryValueDataList[index];
        }

        public BACnetIPMultiStateInputData GetBACnetIPMultiStateInputData(int index)
        {
            return this.bacnetIPMultiStateInputDataList[index];
        }

        public BACnetIPMultiStateOutputData GetBACnetIPMultiStateOutputData(int index)
        {
            return this.bacnetIPMultiStateOutputDataList[index];
        }

        public BACnetIPMultiStateValueData GetBACnetIPMultiStateValueData(int index)
        {
            return this.bacnetIPMultiStateValueDataList[index];
        }


        /// <summary>
        /// 取得註冊BACnetIPAnalogInputData的數量
        /// </summary>
        /// <returns></returns>
        public int GetBACnetIPAnalogInputDataCount()
        {
            // LINQ Count() on a List returns its Count property without enumerating. Each Count
            // method gives the valid range 0..Count-1 for the matching indexed getter.
            return this.bacnetIPAnalogInputDataList.Count();
        }

        /// <summary>
        /// 取得註冊BACnetIPAnalogOutputData的數量
        /// </summary>
        /// <returns></returns>
        public int GetBACnetIPAnalogOutputDataCount()
        {
            return this.bacnetIPAnalogOutputDataList.Count();
        }

        /// <summary>
        /// 取得註冊BACnetIPAnalogValueData的數量
        /// </summary>
        /// <returns></returns>
        public int GetBACnetIPAnalogValueDataCount()
        {
            return this.bacnetIPAnalogValueDataList.Count();
        }

        /// <summary>
        /// 取得註冊BACnetIPBinaryInputData的數量
        /// </summary>
        /// <returns></returns>
        public int GetBACnetIPBinaryInputDataCount()
        {
            return this.bacnetIPBinaryInputDataList.Count();
        }

        /// <summary>
        /// 取得註冊BACnetIPBinaryOutputData的數量
        /// </summary>
        /// <returns></returns>
        public int GetBACnetIPBinaryOutputDataCount()
        {
            return this.bacnetIPBinaryOutputDataList.Count();
        }

        /// <summary>
        /// 取得註冊BACnetIPBinaryValueData的數量
        /// </summary>
        /// <returns></returns>
        public int GetBACnetIPBinaryValueDataCount()
        {
            return this.bacnetIPBinaryValueDataList.Count();
        }

        /// <summary>
        /// 取得註冊BACnetIPMultiStateInputData的數量
        /// </summary>
        /// <returns></returns>
        public int GetBACnetIPMultiStateInputDataCount()
        {
            return this.bacnetIPMultiStateInputDataList.Count();
        }

        /// <summary>
        /// 取得註冊BACnetIPMultiStateOutputData的數量
        /// </summary>
        /// <returns></returns>
        public int GetBACnetIPMultiStateOutputDataCount()
        {
            return this.bacnetIPMultiStateOutputDataList.Count();
        }

        /// <summary>
        /// 取得註冊BACnetIPMultiStateValueData的數量
        /// </summary>
        /// <returns></returns>
        public int GetBACnetIPMultiStateValueDataCount()
        {
            return this.bacnetIPMultiStateValueDataList.Count();
        }

        /// <summary>
        /// 清除註冊BACnetIPAnalogInputData的數量
        /// </summary>
        /// <returns></returns>
        public void ClearBACnetIPAnalogInputDataList()
        {
            // Clear empties the existing list instance instead of replacing it, so every reference
            // handed out earlier by the getters or properties sees the empty list too. The Set
            // methods differ: after them, old references still hold the old contents.
            this.bacnetIPAnalogInputDataList.Clear();
        }

        /// <summary>
        /// 清除註冊BACnetIPAnalogOutputData的數量
        /// </summary>
        /// <returns></returns>
        public void ClearBACnetIPAnalogOutputDataList()
        {
            this.bacnetIPAnalogOutputDataList.Clear();
        }

        /// <summary>
        /// 清除註冊BACnetIPAnalogValueData的數量
        /// </summary>
        /// <returns></returns>
        public void ClearBACnetIPAnalogValueDataList()
        {
            this.bacnetIPAnalogValueDataList.Clear();
        }

        /// <summary>
        /// 清除註冊BACnetIPBinaryInputData的數量
        /// </summary>
        /// <returns></returns>
        public void ClearBACnetIPBinaryInputDataList()
        {
            this.bacnetIPBinaryInputDataList.Clear();
        }

        /// <summary>
        /// 清除註冊BACnetIPBinaryOutputData的數量
        /// </summary>
        /// <returns></returns>
        public void ClearBACnetIPBinaryOutputDataList()
        {
            this.bacnetIPBinaryOutputDataList.Clear();
        }

        /// <summary>
        /// 清除註冊BACnetIPBinaryValueData的數量
        /// </summary>
        /// <returns></returns>
        public void ClearBACnetIPBinaryValueDataList()
        {
            this.bacnetIPBinaryValueDataList.Clear();
        }

        /// <summary>
        /// 清除註冊BACnetIPMultiStateInputData的數量
        /// </summary>
        /// <returns></returns>
        public void ClearBACnetIPMultiStateInputDataList()
        {
            this.bacnetIPMultiStateInputDataList.Clear();
        }

        /// <summary>
        /// 清除註冊BACnetIPMultiStateOutputData的數量
        /// </summary>
        /// <returns></returns>
        public void ClearBACnetIPMultiStateOutputDataList()
        {
            this.bacnetIPMultiStateOutputDataList.Clear();
        }

        /// <summary>
        /// 清除註冊BACnetIPMultiStateValueData的數量
        /// </summary>
        /// <returns></returns>
        public void ClearBACnetIPMultiStateValueDataList()
        {
            this.bacnetIPMultiStateValueDataList.Clear();
        }
        #region Tool
        /// <summary>
        /// 計算註冊Object的總數
        /// </summary>
        /// <param name="bacnetIPAnalogInputDataList"></param>
        /// <param name="bacnetIPAnalogOutputDataList"></param>
        /// <param name="bacnetIPAnalogValueDataList"></param>
        /// <param name="bacnetIPBinaryInputDataList"></param>
        /// <param name="bacnetIPBinaryOutputDataList"></param>
        /// <param name="bacnetIPBinaryValueDataList"></param>
        /// <param name="bacnetIPMultiStateInputDataList"></param>
        /// <param name="bacnetIPMultiStateOutputDataList"></param>
        /// <param name="bacnetIPMultiStateValueDataList"></param>
        /// <returns></returns>
        public static int CountRegisteredObj(List<BACnetIPAnalogInputData> bacnetIPAnalogInputDataList, List<BACnetIPAnalogOutputData> bacnetIPAnalogOutputDataList, List<BACnetIPAnalogValueData> bacnetIPAnalogValueDataList,
            List<BACnetIPBinaryInputData> bacnetIPBinaryInputDataList, List<BACnetIPBinaryOutputData> bacnetIPBinaryOutputDataList, List<BACnetIPBinaryValueData> bacnetIPBinaryValueDataList,
           List<BACnetIPMultiStateInputData> bacnetIPMultiStateInputDataList, List<BACnetIPMultiStateOutputData> bacnetIPMultiStateOutputDataList, List<BACnetIPMultiStateValueData> bacnetIPMultiStateValueDataList)
        {
            // A null list is skipped and counts as 0, whereas the instance Count methods throw on
            // a null list. The result is the sum of all nine sizes. Example: 2 analog inputs, a
            // null analog-output list, 3 binary values, and multi-state lists of 1, 0 and 4 give 2
            // + 3 + 5 = 10.
            int registeredAmount = 0;
            if (bacnetIPAnalogInputDataList != null)
                registeredAmount = registeredAmount + bacnetIPAnalogInputDataList.Count();

            if (bacnetIPAnalogOutputDataList != null)
                registeredAmount = registeredAmount + bacnetIPAnalogOutputDataList.Count();

            if (bacnetIPAnalogValueDataList != null)
                registeredAmount = registeredAmount + bacnetIPAnalogValueDataList.Count();

            if (bacnetIPBinaryInputDataList != null)
                registeredAmount = registeredAmount + bacnetIPBinaryInputDataList.Count();

            if (bacnetIPBinaryOutputDataList != null)
                registeredAmount = registeredAmount + bacnetIPBinaryOutputDataList.Count();

            if (bacnetIPBinaryValueDataList != null)
                registeredAmount = registeredAmount + bacnetIPBinaryValueDataList.Count();

            // The three multi-state lists are summed by CountRegisterdMultistateObject under the
            // same null rule, so both counters agree on the multi-state share.
            registeredAmount = registeredAmount + CountRegisterdMultistateObject(bacnetIPMultiStateInputDataList, bacnetIPMultiStateOutputDataList, bacnetIPMultiStateValueDataList);
            return registeredAmount;
        }

        /// <summary>
        /// Can be called alone when only the multi-state share is wanted. Lists of sizes 1, null
        /// and 4 give 1 + 0 + 4 = 5.
        /// </summary>
        public static int CountRegisterdMultistateObject(List<BACnetIPMultiStateInputData> bacnetIPMultiStateInputDataList, List<BACnetIPMultiStateOutputData> bacnetIPMultiStateOutputDataList, List<BACnetIPMultiStateValueData> bacnetIPMultiStateValueDataList)
        {
            int registeredAmount = 0;

            if (bacnetIPMultiStateInputDataList != null)
                registeredAmount = registeredAmount + bacnetIPMultiStateInputDataList.Count();

            if (bacnetIPMultiStateOutputDataList != null)
                registeredAmount = registeredAmount + bacnetIPMultiStateOutputDataList.Count();

            if (bacnetIPMultiStateValueDataList != null)
                registeredAmount = registeredAmount + bacnetIPMultiStateValueDataList.Count();

            return registeredAmount;
        }
        #endregion
        #endregion
        #region DataTable 物件
        /// <summary>
        /// These read-only properties expose the same references as the Get methods. With no
        /// setters they cannot replace a list, but the returned list can still be changed in place.
        /// </summary>
        public BACnetIPBaseData IPBaseDataOfBACnet
        {
            get { return this.bacnetIPBaseData; }
        }

        public List<BACnetIPAnalogInputData> BACnetIPAnalogInputDataList
        {
            get { return this.bacnetIPAnalogInputDataList; }
        }

        public List<BACnetIPAnalogOutputData> BACnetIPAnalogOutputDataList
        {
            get { return this.bacnetIPAnalogOutputDataList; }
        }

        public List<BACnetIPAnalogValueData> BACnetIPAnalogValueDataList
        {
            get { return this.bacnetIPAnalogValueDataList; }
        }

        public List<BACnetIPBinaryInputData> BACnetIPBinaryInputDataList
        {
            get { return this.bacnetIPBinaryInputDataList; }
        }

        public List<BACnetIPBinaryOutputData> BACnetIPBinaryOutputDataList
        {
            get { return this.bacnetIPBinaryOutputDataList; }
        }

        public List<BACnetIPBinaryValueData> BACnetIPBinaryValueDataList
        {
            get { return this.bacnetIPBinaryValueDataList; }
        }

        public List<BACnetIPMultiStateInputData> BACnetIPMultiStateInputDataList
        {
            get { return this.bacnetIPMultiStateInputDataList; }
        }

        public List<BACnetIPMultiStateOutputData> BACnetIPMultiStateOutputDataList
        {
            get { return this.bacnetIPMultiStateOutputDataList; }
        }

        public List<BACnetIPMultiStateValueData> BACnetIPMultiStateValueDataList
        {
            get { return this.bacnetIPMultiStateValueDataList; }
        }
        #endregion
    }

}
