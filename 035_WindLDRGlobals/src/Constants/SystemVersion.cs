/*
 * System version numbers for each controller series, stored as the version times 100. For example,
 * 2.46 becomes 246, so plain integer comparison orders releases. FC6ABookParameters instead uses
 * ordinal codes.
 */
namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Many series reuse the same values. For example, 100 appears for FC4A, FC5A Brick, Book, D12,
    /// FT1A and FC6A, so a value only means something together with the series it is checked for.
    /// The FC4A members are not listed in numeric order, but their values still compare correctly.
    /// MIN_SYS_VER_FOR_M16C65CPU, at 231, is above every D12 constant listed, the highest being
    /// 131. FT1A touch starts at 400.
    /// </summary>
    public class SystemVersion
    {
        // FC4A系汎用定数
        // バージョン1.00
        public const int FC4A_SYSTEM_VER_100 = 100;
        // バージョン1.10
        public const int FC4A_SYSTEM_VER_110 = 110;
        // バージョン2.00
        public const int FC4A_SYSTEM_VER_200 = 200;
        // バージョン2.10
        public const int FC4A_SYSTEM_VER_210 = 210;
        // バージョン2.03
        public const int FC4A_SYSTEM_VER_203 = 203;
        // バージョン2.04
        public const int FC4A_SYSTEM_VER_204 = 204;
        // バージョン2.02
        public const int FC4A_SYSTEM_VER_202 = 202;
        // バージョン2.01
        public const int FC4A_SYSTEM_VER_201 = 201;

        // FC5A-Brick系：汎用定数
        // バージョン1.00
        public const int FC5A_BRICK_SYSTEM_VER_100 = 100;
        // バージョン1.10
        public const int FC5A_BRICK_SYSTEM_VER_110 = 110;
        // バージョン2.00
        public const int FC5A_BRICK_SYSTEM_VER_200 = 200;
        // バージョン2.10
        public const int FC5A_BRICK_SYSTEM_VER_210 = 210;
        // バージョン2.20
        public const int FC5A_BRICK_SYSTEM_VER_220 = 220;
        // バージョン2.30
        public const int FC5A_BRICK_SYSTEM_VER_230 = 230;
        // バージョン2.36
        public const int FC5A_BRICK_SYSTEM_VER_236 = 236;
        // バージョン2.40
        public const int FC5A_BRICK_SYSTEM_VER_240 = 240;
        // バージョン2.45
        public const int FC5A_BRICK_SYSTEM_VER_245 = 245;
        // バージョン2.46
        public const int FC5A_BRICK_SYSTEM_VER_246 = 246;

        // FC5A-Book系：汎用定数
        // バージョン1.00
        public const int FC5A_BOOK_SYSTEM_VER_100 = 100;
        // バージョン1.10
        public const int FC5A_BOOK_SYSTEM_VER_110 = 110;
        // バージョン2.00
        public const int FC5A_BOOK_SYSTEM_VER_200 = 200;
        // バージョン2.10
        public const int FC5A_BOOK_SYSTEM_VER_210 = 210;
        // バージョン2.20
        public const int FC5A_BOOK_SYSTEM_VER_220 = 220;
        // バージョン2.30
        public const int FC5A_BOOK_SYSTEM_VER_230 = 230;
        // バージョン2.36
        public const int FC5A_BOOK_SYSTEM_VER_236 = 236;
        // バージョン2.40
        public const int FC5A_BOOK_SYSTEM_VER_240 = 240;
        // バージョン2.45
        public const int FC5A_BOOK_SYSTEM_VER_245 = 245;
        // バージョン2.46
        public const int FC5A_BOOK_SYSTEM_VER_246 = 246;

        // FC5A-D12系：汎用定数
        // バージョン1.00
        public const int FC5A_D12_SYSTEM_VER_100 = 100;
        // バージョン1.17
        public const int FC5A_D12_SYSTEM_VER_117 = 117;
        // バージョン1.20
        public const int FC5A_D12_SYSTEM_VER_120 = 120;
        // バージョン1.23
        public const int FC5A_D12_SYSTEM_VER_123 = 123;
        // バージョン1.30
        public const int FC5A_D12_SYSTEM_VER_130 = 130;
        // バージョン1.31
        public const int FC5A_D12_SYSTEM_VER_131 = 131;
        // FC5A-FC5A-D12系で新CPU使用のユーザプログラムを作れる最小バージョン
        public const int MIN_SYS_VER_FOR_M16C65CPU = 231;

        // FT1A系：汎用定数
        // バージョン1.00
        public const int FT1A_SYSTEM_VER_100 = 100;
        // バージョン1.10
        public const int FT1A_SYSTEM_VER_110 = 110;
        // バージョン2.00
        public const int FT1A_SYSTEM_VER_200 = 200;
        // バージョン2.02
        public const int FT1A_SYSTEM_VER_202 = 202;
        // バージョン2.03
        public const int FT1A_SYSTEM_VER_203 = 203;
        // バージョン2.10
        public const int FT1A_SYSTEM_VER_210 = 210;

        // FT1A-タッチ系：汎用定数
        // バージョン4.00
        public const int FT1A_TOUCH_SYSTEM_VER_400 = 400;

        // FC6Aシリーズ 汎用定数
        // ハードウェア・バージョン1
        public const int FC6A_SYSTEM_VER_100 = 100;
    }
}
