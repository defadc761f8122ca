/*
 * Chat access through a token: read the client and server chat buffers as string arrays, send chat
 * as the server or as a named admin, and list or download stored chat files as bytes.
 */
using System;
using System.Security.Cryptography;
using LorlaLio.BF2.Server.Util;

namespace LorlaLio.BF2.Server
{
    public interface IChat
    {
        String[] GetClientChatBuffer(String Token);
        String[] GetServerChatBuffer(String Token);
        void SendServerChat(String Token, String ChatMessage);
        void SendAdminChat(String Token, String AdminName, String ChatMessage);
        String[] GetAdminList(String Token);
        void SetAdminName(String Token, String AdminName);
        /// <summary>
        /// ILog declares GetListChatFiles and GetChatFile with identical signatures, so one class
        /// implementing both interfaces satisfies both with a single pair of methods.
        /// </summary>
        String[] GetListChatFiles(String Token);
        byte[] GetChatFile(String Token, String LogFileName);
    }
}
