/*
 * Formats exception text by appending an optional help link and an upper-cased issue code, with
 * optional detail, to a base message. When neither a link nor a code is given, the message comes
 * back untouched. Otherwise it is normalized to end in exactly one period, followed by a blank
 * line and the extra parts.
 */
using System;

namespace IronSoftware
{
    namespace Exceptions
    {
        public static class ExceptionHelper
        {
            public static string Message(string message, string helpUrl, string issueCode = null, string issueDetail = null)
            {
                if ((helpUrl == null || helpUrl == "") && (issueCode == null || issueCode == ""))
                {
                    return message;
                }
                // Example: "Bad input.." becomes "Bad input."; leading dots are stripped too.
                message = message.Trim().Trim('.').Trim() + ".";
                message = message + "\n\n";
                if (helpUrl != null && helpUrl != "")
                {
                    message += $"To learn how to solve this issue please read {helpUrl} ";
                }

                if (issueCode == null || issueCode == "")
                {
                    return message.Trim();
                }

                if (issueDetail == null || issueDetail == "")
                {
                    message += $"[Issue Code {issueCode.Trim().ToUpper()}]";
                }
                else
                {
                    message +=
                        $"[Issue Code {issueCode.Trim().ToUpper()} : {issueDetail.Trim()}]";
                }
                
                return message.Trim();
            }
        }
    }
}
