/*
 * Checks three parts of the trigger condition manager: compiling condition text to byte code,
 * rebuilding display text from stored operands, and lexing. The first test registers the script
 * compiler's delegates against a symbol table built with 0. It then checks that a valid expression
 * yields byte code and an unbalanced one yields an error and an empty code list. The other two
 * tests do no registration.
 */
using WindOINV3.CDC;
using WindOINV4.TagManager;
using Xunit;
using DefineConstants = WindOINV3.TriggerConditionManager.DefineConstants;

namespace WindLDR.Tests
{
    public class TriggerConditionTests
    {
        [Fact]
        public void SatisfyCondition_CompilesToByteCode_SyntaxErrorRejected()
        {
            // The panel editor binds the compiler's device delegates before any condition is validated.
            NV3HelperFunctions.RegisterDelegatesForWNVScript(new WindLDR.TagManager.SymbolTable(0));
            var manager = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default;
            var condition = new TriggerConditionCDC();
            var setting = new TriggerConditionSettingCDC { InputTriggerType = eTriggerType.E_SATISFY_THE_CONDITION, InputCondition = "(1 + 2) == 3" };
            // ValidateCondition writes its message here through ref, and the first assert prints
            // it if validation fails.
            string error = string.Empty;

            Assert.True(manager.ValidateCondition(ref condition, ref setting, ref error), error);
            // The compiled condition ends with the END instruction (code 0).
            var code = setting.ArrInputByteCode;
            Assert.True(code.Count > 4);
            // GetRange(Count - 4, 2) takes the first two of the last four bytes; for 10 bytes of
            // code these are indexes 6 and 7.
            Assert.Equal(new byte[] { 0, 0 }, code.GetRange(code.Count - 4, 2).ToArray());

            // The same condition with the closing parenthesis missing; condition and error are
            // reused from the first call.
            setting = new TriggerConditionSettingCDC { InputTriggerType = eTriggerType.E_SATISFY_THE_CONDITION, InputCondition = "(1 + 2 == 3" };
            Assert.False(manager.ValidateCondition(ref condition, ref setting, ref error));
            Assert.NotEqual(string.Empty, error);
            // A rejected condition leaves no byte code in the fresh setting.
            Assert.Empty(setting.ArrInputByteCode);
        }

        [Fact]
        public void StoredTextOfSeveralOperands_KeepsADeviceGivenOnlyByItsId()
        {
            // Operands, operators and format tokens are parallel lists: each format entry names
            // the list to read by its token type and m_iIndex picks the entry, so the three
            // entries read operand 0, operator 0, operand 1.
            var setting = new TriggerConditionSettingCDC();
            // The device has an empty m_sVal and only strDeviceID, yet the text must still name it
            // in brackets.
            setting.arrInputOperands.Add(new sTriggerOperandInfo { m_eTriggerOperand = eTriggerOperandType.E_OPERAND_DEVICE, m_sVal = string.Empty, strDeviceID = "LDR100" });
            setting.arrInputOperands.Add(new sTriggerOperandInfo { m_eTriggerOperand = eTriggerOperandType.E_OPERAND_VALUE, m_dValue = 5 });
            setting.arrInputOperators.Add(new sTriggerOperatorInfo { m_eOperator = eOperator.E_EQUALS, m_sOperator = "==" });
            setting.arrInputFormatInfo.Add(new sFormatInfo { m_eTokenType = eTokenType.E_DEVICE_OR_VAL, m_iIndex = 0 });
            setting.arrInputFormatInfo.Add(new sFormatInfo { m_eTokenType = eTokenType.E_BINARY_OPERATOR, m_iIndex = 0 });
            setting.arrInputFormatInfo.Add(new sFormatInfo { m_eTokenType = eTokenType.E_DEVICE_OR_VAL, m_iIndex = 1 });
            string text = string.Empty;

            WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerCondition(ref text, false, setting);

            Assert.Equal("[LDR100] == 5", text);
        }

        [Fact]
        public void LogicalNotBeforeADevice_TheDeviceIsTheNextToken()
        {
            // The NOT stands directly before y with no space between them.
            string text = "x == !y";
            var lexer = new WindOINV3.TriggerConditionManager.TrgCondtnLexAnalyzer(ref text, false);

            Assert.Equal(DefineConstants.TT_DEVICE, lexer.NextToken());
            Assert.Equal(DefineConstants.TT_EQAL_EQUAL, lexer.NextToken());
            Assert.Equal(DefineConstants.TT_LOGICAL_NOT, lexer.NextToken());
            Assert.Equal(DefineConstants.TT_DEVICE, lexer.NextToken());
            // GetStrValue gives the text of the token just read.
            Assert.Equal("y", lexer.GetStrValue());
            Assert.Equal(DefineConstants.TT_EOF, lexer.NextToken());
        }
    }
}
