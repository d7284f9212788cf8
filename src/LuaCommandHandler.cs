/*
 * Forwards raw protocol messages to Lua. An incoming buffer starts with a UTF-8 class name of
 * classNameSize bytes, and the name plus the remaining body go to the Lua DispatchProtoMsg
 * function. The names of outgoing messages are reported to OnSendProtoMsg.
 */
using System;
using UnityEngine;
using System.Text;
using GalvaTra;

public class LuaCommandHandler : ScriptCommandHandle
{
    public LuaCommandHandler()
    {
    }

    public override bool FirMessage(byte[] msg, byte classNameSize)
    {
        if (msg != null && msg.Length >= classNameSize)
        {
            string clsName = new System.Text.UTF8Encoding().GetString(msg, 0, classNameSize);
            if (msg.Length > classNameSize)
            {
                // With classNameSize 5 and a 12-byte message, the name is bytes 0–4 and a 7-byte
                // copy of the body is wrapped for Lua. A message exactly the name's length passes
                // an empty string instead.
                byte[] body = new byte[msg.Length - classNameSize];
                Array.Copy(msg, classNameSize, body, 0, body.Length);
                LuaBridge.Invoke("DispatchProtoMsg", clsName, new LuaStringBuffer(body));
            }
            else
            {
                LuaBridge.Invoke("DispatchProtoMsg", clsName, string.Empty);
            }
        }
        // Returns false whether or not a dispatch happened.
        return false;
    }

    public override void OnSendCommand(string name)
    {
        LuaBridge.Invoke("OnSendProtoMsg", name);
    }
}
