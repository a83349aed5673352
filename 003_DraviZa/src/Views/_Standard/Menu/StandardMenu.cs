using System.Collections.Generic;
using DraviZa.Views._Standard.Deliveries;

namespace DraviZa.Views._Standard.Menu
{
  public static class StandardMenu
  {
    /// <summary>
    /// Keys are the program names that the saved last program is looked up by; only the deliveries
    /// entry is marked as default.
    /// </summary>
    public static Dictionary< string, Applications.Program > Programs = new()
                                                                    {
                                                                      {
                                                                        "SignIn", new Applications.Program
                                                                                  {
                                                                                    PageType = typeof( SignIn ),
                                                                                  }
                                                                      },

                                                                      {
                                                                        "BlankPage", new Applications.Program
                                                                                     {
                                                                                       PageType = typeof( BlankPage.BlankPage ),
                                                                                     }
                                                                      },
                                                                      {
                                                                        "Pickups & Deliveries", new Applications.Program
                                                                                                {
                                                                                                  PageType = typeof( Loader ),
                                                                                                  Default = true,
                                                                                                }
                                                                      },
                                                                      { "Claims", new Applications.Program { PageType = typeof( Claims.Claims ) } },
                                                                    };
  }
}
