using ActiproSoftware.Text;
using System.CodeDom.Compiler;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    #region STExampleTextProvider class

    /// <summary>
    /// Represents a class that provides easily parseable example text for a dynamic language that can be edited in a SyntaxEditor control.
    /// </summary>
    [GeneratedCode("LanguageDesigner", "19.1.683.0")]
    public class STExampleTextProvider : IExampleTextProvider
    {
        #region Exposed Properties

        /// <summary>
        /// Gets an example text that can be parsed in a SyntaxEditor control.
        /// </summary>
        /// <value>A string containing a small amount of example text.</value>
        public string ExampleText
        {
            get
            {
                return
@"
    
(*
comment1
*)

D1 := 1;

IF D1 = 1 THEN
  D1 := 1;
END_IF;

CASE D0 OF
  1: D1 := 1;
  2: D2 := 2;
ELSE
  D3 := 3;
END_CASE;

FOR D0 := 0 TO 10 BY 2 DO
  D2 := 1;
END_FOR;

WHILE D0 = 1 DO
  D1 := 1;
END_WHILE;

REPEAT
  D1 := 1;
UNTIL D1 = 0
END_REPEAT;

  ";
            }
        }

        #endregion
    }

    #endregion
}
