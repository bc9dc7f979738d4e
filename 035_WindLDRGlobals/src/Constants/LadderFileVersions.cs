namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// File format revision numbers written into ladder files. Newer formats carry larger numbers,
    /// and MaximumSupportedVersion sets the top.
    /// </summary>
    public class LadderFileVersions
    {
        /// <summary>
        /// This is the version of the first release so that opening v4 and prior
        /// files doesn't indicate they're v1, since there is no differential in
        /// file format.  Basically if anyone attempts to open 4 and prior files
        /// this is set to 5.
        /// </summary>
        public const int WindLDRv4OrPrior = 5;

        // FC4A v5.01
        // -版ではコントロールコードが追加:0x17(lod),0x18(lodn),0x19(and),0x20(andn),0x21(or),0x22(orn)
        //       				           0x23(out),0x24(outn),0x25(set),0x26(rst)
        // -版向けのPC内部処理が追加 以下のサブルーチン
        // ProgFileData.ReadNetworkShGrp
        // ProgFileData.WriteNetwork
        // FileIO.readNetwork1_onwards
        // FileIO.WriteProgramBinary
        // FileIO.WriteProgramText
        public const int WindLDRv501 = 8;

        // FC4A v5.02
        public const int WindLDRv502 = 9;

        // FC4A v5.03
        public const int WindLDRv503 = 10;

        // FC4A v5.04
        public const int WindLDRv504 = 11;

        // FC4A v5.30
        public const int WindLDRv53 = 12;

        // FC5A v6.0
        //For V6 creation revision is set to 100
        public const int WindLDRv60 = 100;

        // FC5A v6.1
        public const int WindLDRv61 = 120;

        // FC5A v6.2
        public const int WindLDRv62 = 130;

        // FC5A v6.4 Beta1
        public const int WindLDRv64Beta1 = 140;

        // FC5A v6.4
        public const int WindLDRv64 = 141;

        // FC5A v6.4 TCM
        // DAT file compatible with V6.4
        public const int WindLDRv64TCM = 142;

        // FC5A v6.5 Beta
        // DATファイルバージョン番号変更
        public const int WindLDRv65Beta = 143;

        // FC5A v6.5
        // DATファイルバージョン番号変更
        public const int WindLDRv65 = 144;

        // FC5A v7.0
        // DATファイルバージョン番号変更
        public const int WindLDRv70 = 150;

        // FC5A v7.1
        // DATファイルバージョン番号変更
        public const int WindLDRv71 = 160;

        // FC5A v7.1.1
        // DATファイルバージョン番号変更
        public const int WindLDRv711 = 161; //Bookは161. BrickよりInvalidOperationExceptionという内部エラーが出たため。

        // FC5A v7.1.2
        // DATファイルバージョン番号変更
        public const int WindLDRv712 = 161; // Bricksの開発では使用してない

        // Display Version only - history is kept within Version String.
        public const string Current = "7.20";

        // FC5A v7.1.3
        // DATファイルバージョン番号変更
        public const int WindLDRv713 = 162; //Bookのみ162. BrickよりInvalidOperationExceptionという内部エラーが出たため。

        // FC5A v7.1.4 Beta
        // DATファイルバージョン番号変更
        //設計通知書「1600000_BH」「31000_BH」「1000_BH」「1509_BH」「1595_BH」「1600_BH」「1598_BH」「1510_BH」のバージョン情報
        //<ユーザプログラムバージョン…171>
        //    (V7.1.4 Beta1)コードファイルバージョン170
        //    (V7.1.4)      コードファイルバージョン171
        //<データファイルバージョン…7.11>
        //    (V7.1.4 Beta1)データファイル           170
        //    (V7.1.4)      データファイル           171
        public const int WindLDRv714Beta = 170;
        /// <summary>
        /// Beta1 writes 170 and the release writes 171, as the comment above records.
        /// </summary>
        public const int WindLDRv714 = 171;

        // FC5A v7.2.0
        // DATファイルバージョン番号変更
        public const int WindLDRv720 = 172; // Bricksの開発では使用してない

        // Fexx v7.2.0
        public const int WindLDRv722 = 173;

        /// <summary>
        /// Follows WindLDRv722 (173). Raise it whenever a newer format constant is added, or files
        /// in that format go past this limit.
        /// </summary>
        public const int MaximumSupportedVersion = WindLDRv722;
    }
}
