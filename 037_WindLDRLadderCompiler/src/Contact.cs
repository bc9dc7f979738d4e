/*
 * Pairs a parse tree with an integer indicator, both set only at construction and read back
 * through getters.
 */
namespace WindLDR.LadderCompiler
{
    public class Contact
    {
        private int LSRSIndicator;
        private ParseTree parseTree;

        public Contact()
        {
            // Without arguments the tree stays null, so callers of GetParseTree must handle null.
            LSRSIndicator = 0;
            parseTree = null;
        }

        public Contact(ParseTree parsTree,int LSRSIndicator)
        {
            parseTree = parsTree;
            this.LSRSIndicator = LSRSIndicator;
        }

        public int GetLSRSIndicator()
        {
            return LSRSIndicator;
        }

        public ParseTree GetParseTree()
        {
            return parseTree;
        }
    }
}
