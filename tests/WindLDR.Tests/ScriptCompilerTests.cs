/*
 * Compiles small scripts as Word-type simulator scripts and checks the byte code by finding
 * instruction codes in it and comparing where they sit. Before each compile, the compiler's device
 * delegates are registered against an empty symbol table. The byte code is read from
 * CCode.ArrByteCode after each compile, so each check sees only the script compiled just before
 * it.
 */
using System.Collections.Generic;
using ScriptManager.CommonClasses;
using ScriptManager.ScriptInterfaces;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.ScriptCompiler;
using WindOINV4.TagManager;
using Xunit;

namespace WindLDR.Tests
{
    public class ScriptCompilerTests
    {
        /// <summary>
        /// Returns 1 when the script compiles and 0 when it fails, with the message in error.
        /// </summary>
        private static int Compile(string script, out string error)
        {
            // The panel editor binds the compiler's device delegates before any script is compiled.
            NV3HelperFunctions.RegisterDelegatesForWNVScript(new WindLDR.TagManager.SymbolTable(0));
            IScriptCode code = new ScriptCode();
            return ScriptHandler.Instance.Compile(script, eDataType.E_DT_WORD, ScriptLauncher.SimulatorFunction, ref code, false, out error);
        }

        /// <summary>
        /// Finds a 16-bit code stored low byte first: for 0x1234 it looks for 0x34 followed by
        /// 0x12. The search begins at from and tries every offset, odd ones too. It stops one byte
        /// before the end so i + 1 stays in range, and returns -1 when there is no match.
        /// </summary>
        private static int IndexOfCode(List<byte> bytes, uint code, int from = 0)
        {
            for (int i = from; i + 1 < bytes.Count; i++)
            {
                if (bytes[i] == (byte)code && bytes[i + 1] == (byte)(code >> 8))
                {
                    return i;
                }
            }
            return -1;
        }

        [Fact]
        public void WhileLoop_CompilesToLabelConditionJumpsAndEnd()
        {
            Assert.Equal(1, Compile("while (1) { break; }", out string error));

            List<byte> bytes = CCode.ArrByteCode;
            uint[] codes = CVirtualMachine.InstructionCodes;
            // Loop head label, the condition's false branch out, the break's jump, the exit label, END.
            int head = IndexOfCode(bytes, codes[24]);
            int branchOut = IndexOfCode(bytes, codes[21], head);
            int breakJump = IndexOfCode(bytes, codes[23], branchOut);
            // The loop head label must be the very first instruction. The second label search
            // begins at the break's jump, so it finds the exit label rather than the head.
            Assert.Equal(0, head);
            Assert.True(branchOut > head && breakJump > branchOut);
            Assert.True(IndexOfCode(bytes, codes[24], breakJump) > breakJump);
            // Of the last four bytes, the first two must both be zero.
            Assert.Equal(new byte[] { 0, 0 }, bytes.GetRange(bytes.Count - 4, 2).ToArray());
        }

        [Fact]
        public void UnclosedBlockAndStrayBreak_FailWithTheirError()
        {
            // With the closing brace missing, the compile fails and the message names "}". A break
            // outside any loop fails with a message that names break.
            Assert.Equal(0, Compile("while (1) { break; ", out string error));
            Assert.Contains("}", error);

            Assert.Equal(0, Compile("break;", out error));
            Assert.Contains("break", error);
        }

        [Fact]
        public void ComparisonAndLogicalNot_Compile()
        {
            Assert.Equal(1, Compile("while (3 < 5) { break; }", out string error));
            Assert.Equal(1, Compile("while (!3) { break; }", out error));
            Assert.True(IndexOfCode(CCode.ArrByteCode, CVirtualMachine.InstructionCodes[20]) > 0);
        }

        [Fact]
        public void LessOrEqualAndGreaterOrEqual_EmitTheirCompares()
        {
            uint[] codes = CVirtualMachine.InstructionCodes;
            // "<=" is not-above: CMP P/HI, then CMP P/EZ. ">=" is CMP P/HS alone.
            Assert.Equal(1, Compile("while (3 <= 5) { break; }", out string error));
            int above = IndexOfCode(CCode.ArrByteCode, codes[18]);
            Assert.True(above > 0);
            // The second compare must begin exactly four bytes after the first.
            Assert.Equal(above + 4, IndexOfCode(CCode.ArrByteCode, codes[20], above));

            Assert.Equal(1, Compile("while (3 >= 5) { break; }", out error));
            Assert.True(IndexOfCode(CCode.ArrByteCode, codes[16]) > 0);
            // ">=" must not emit the extra compare that "<=" adds after its first one.
            Assert.Equal(-1, IndexOfCode(CCode.ArrByteCode, codes[20]));
        }
    }
}
