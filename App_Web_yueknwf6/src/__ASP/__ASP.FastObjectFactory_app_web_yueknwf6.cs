/*
 * Creates instances of the two page types, mybasket and edit, through static factory methods.
 * These need no reflection, and the private constructor keeps the factory itself from being
 * instantiated.
 */
namespace __ASP {
    using System.Web;
    using System.Web.Caching;
    using System.Web.Compilation;
    using System.Web.Configuration;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    
    
    internal class @FastObjectFactory_app_web_yueknwf6 {
        
        private FastObjectFactory_app_web_yueknwf6() {
        }
        
        private static object @Create_ASP_mybasket_aspx() {
            return new ASP.mybasket_aspx();
        }
        
        private static object @Create_ASP_edit_aspx() {
            return new ASP.edit_aspx();
        }
    }
}
