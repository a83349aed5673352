/*
 * Declares the standard menu's program table: a static dictionary from program name to an
 * Applications.Program that records the page type to show, with the deliveries loader flagged as
 * the default among its four entries.
 */
using System.Collections.Generic;
using DraviZa.Views._Standard.Deliveries;

namespace DraviZa.Views._Standard.Menu
{
  /// <summary>
  /// The table is a public static field filled by a collection initializer when the class is first
  /// used. Each entry goes through Add, so a repeated key would throw during type initialization
  /// rather than overwrite. The Claims entry is keyed by a bare string rather than an Applications
  /// constant, so its spelling must match any saved or requested program name exactly, and it
  /// leaves Default unset.
  /// </summary>
  public static class StandardMenu
  {
    /// <summary>
    /// Keys are the program names that the saved last program is looked up by; only the deliveries
    /// entry is marked as default.
    /// </summary>
    public static Dictionary< string, Applications.Program > Programs = new()
                                                                    {
                                                                      {
                                                                        Applications.SIGN_IN, new Applications.Program
                                                                                  {
                                                                                    PageType = typeof( SignIn ),
                                                                                  }
                                                                      },

                                                                      {
                                                                        Applications.BLANK_PAGE, new Applications.Program
                                                                                     {
                                                                                       PageType = typeof( BlankPage.BlankPage ),
                                                                                     }
                                                                      },
                                                                      {
                                                                        Applications.DELIVERIES_LOADER, new Applications.Program
                                                                                                {
                                                                                                  PageType = typeof( Loader ),
                                                                                                  Default = true,
                                                                                                }
                                                                      },
                                                                      { "Claims", new Applications.Program { PageType = typeof( Claims.Claims ) } },
                                                                    };
  }
}
