/*
 * Prompt-change rules that chmoder tests in list order; the first rule that matches the line and
 * prompt sets newPrompt.
 */
namespace commandPractice1
{
    class prompts
    {
        public class aPrompt
        {
            public string commandHeadString;
            public string commandIncludeString;
            public string promptIncludeString;
            public string newPrompt;
        }
        
        public static System.Collections.ArrayList changePrompts = new System.Collections.ArrayList();
    }
}
