using System.Configuration;

namespace LORVETRO.GenericBL
{
    public class MsgManager
    {
        /// <summary>
        /// The message text of a code: the setting "Msg.&lt;code&gt;" in web.config.
        /// </summary>
        public static string GetMsgCodeValue(string code)
        {
            return ConfigurationManager.AppSettings["Msg." + code];
        }
    }
}
