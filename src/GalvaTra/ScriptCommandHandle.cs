/*
 * Base for the script-side handler: FirMessage receives the name-prefixed body and the name field
 * length, and by default returns false, leaving the message unintercepted; OnSendCommand is an
 * empty hook.
 */
namespace GalvaTra
{
    /// <summary>
    /// 脚本消息基类(用于拦截)
    /// </summary>
    public class ScriptCommandHandle : CommandHandlerBase
    {
        public ScriptCommandHandle()
            : base()
        { }

        /// <summary>
        /// 拦截先过滤消息包括了包名,返回false不拦截
        /// </summary>
        /// <param name="msg">消息本体</param>
        /// <param name="classNameSize">包名长度</param>
        /// <returns></returns>
        public virtual bool FirMessage(byte[] msg,byte classNameSize)
        {
            return false;
        }

        public virtual void OnSendCommand(string name)
        { }
    }
}
