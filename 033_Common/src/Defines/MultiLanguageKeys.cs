/*
 * Symbolic names for the lookup keys of localized message texts, so callers fetch titles, column
 * headings and error texts by key rather than embedding them. Each value is the key string itself
 * and the comment above it gives the text that key stands for. Lookup needs the key exactly as
 * written; three keys have no _0 suffix.
 */
namespace Common.Defines
{
    public static class MultiLanguageKeys
    {
        //
        // WNV_ERROR_TITLE_0 : "入力される値に誤りがあります"
        //
        public const string KEY_ERROR_TITLE = "WNV_ERROR_TITLE_0";

        //
        // INVALID_ALIAS_0 : エイリアスが無効です。
        //
        public const string KEY_ERROR_INVALID_ALIAS = "INVALID_ALIAS_0";

        //
        // INVALID_DATATYPE_0 : データタイプが無効です。
        //
        public const string KEY_ERROR_INVALID_DATATYPE = "INVALID_DATATYPE_0";

        //
        // TAG_NAME_0 : "Tag名"
        //
        public const string KEY_TAGNAME = "TAG_NAME_0";

        //
        // DATA_TYPE_0 : "DataType"
        //
        public const string KEY_DATATYPE = "DATA_TYPE_0";

        //
        // USED_0 : "使用状態"
        //
        public const string KEY_USED = "USED_0";

        //
        // TCE_DELETE_TAG_IN_USE_0 : Delete Target tag is used. Delete forcibly?
        //
        public const string KEY_DELETED_TAG_IN_USE = "TCE_DELETE_TAG_IN_USE_0";

        //
        // INVALID_TAG_NAME_TOTAL_LENGTH_0 : The total length of specified tag name is over the limit.
        //
        public const string KEY_INVALID_TAG_NAME_TOTAL_LENGTH = "INVALID_TAG_NAME_TOTAL_LENGTH_0";

        //
        // TAG_NAME_ALREADY_EXISTS_0 : タグ名は存在しています。
        //
        public const string KEY_TAG_NAME_ALREADY_EXISTS = "TAG_NAME_ALREADY_EXISTS_0";

        //
        // TAG_IS_IN_USE_0
        //
        public const string KEY_MODIFIED_TAG_IN_USE = "TAG_IS_IN_USE_0";

        //
        // MODIFIE_TAG_IS_IN_USE_0 : 同じString型配列、構造体名を含まれているタグの一部分が使用されているため、リネーム及び削除されません。
        //
        public const string KEY_MODIFIED_ATTRIBUTE_TAG_IN_USE = "MODIFIE_TAG_IS_IN_USE_0";

        //
        // INVALID_AB_TAG_NAME_0 : そのタグ名はProgramタグでは使用できません。
        //
        public const string KEY_ERROR_INVALID_AB_TAG_NAME = "INVALID_AB_TAG_NAME_0";

        //
        // INVALID_AB_TAG_NAME2_0 : そのタグ名はControllerタグでは使用できません。
        //
        public const string KEY_ERROR_INVALID_AB_TAG_NAME2 = "INVALID_AB_TAG_NAME2_0";

        //
        // TCE_TOTAL_ROW_COUNT_OVER_RANGE_0 : すべてのタグの合計が1,000,000を超えたため、表示できません。
        //
        public const string KEY_ERROR_ROW_COUNT_OVER_RANGE = "TCE_TOTAL_ROW_COUNT_OVER_RANGE_0";

        //
        // TCE_IMPORT_TOTAL_ROW_COUNT_OVER_RANGE_0 : i-Battery Cablender Editorのタグ最大数＄Value＄になったので、すべての行を表示できません。
        //
        public const string KEY_INFORMATION_IMPORT_ROW_COUNT_OVER_RANGE = "TCE_IMPORT_TOTAL_ROW_COUNT_OVER_RANGE_0";

        //
        // DIMENSION_RANGE_ERROR_0 : Dimensionが範囲０～65535を超える
        //
        public const string KEY_DIMENSION_RANGE_ERROR = "DIMENSION_RANGE_ERROR_0";

        //
        // WNV_NO_TAG_NAME_IMPORTED
        //
        public const string KEY_NO_TAG_NAME_IMPORTED = "WNV_NO_TAG_NAME_IMPORTED";

        //
        // WNV_INVALID_TAG_NAME
        //
        public const string KEY_INVALID_TAG_NAMED = "WNV_INVALID_TAG_NAME";

        //
        // WNV_INVALID_ATTRIBUTE
        //
        public const string KEY_INVALID_ATTRIBUTE = "WNV_INVALID_ATTRIBUTE";

        //
        // INVALID_AB_MICRO800_TAG_NAME_0
        //
        public const string KEY_ERROR_INVALID_AB_MICRO800_TAG_NAME = "INVALID_AB_MICRO800_TAG_NAME_0";
    }
}
