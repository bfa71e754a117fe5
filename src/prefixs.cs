/*
 * Prefix-change rules that chmoder tests in list order; the first rule that matches the line and
 * prompt sets newPrefix.
 */
namespace commandPractice1
{
    class prefixs
    {
        public class aPrefix
        {
            public string commandHeadString;
            public string commandIncludeString;
            public string promptIncludeString;
            public string newPrefix;
        }
        
        public static System.Collections.ArrayList changePrefixs = new System.Collections.ArrayList();
    }
}
