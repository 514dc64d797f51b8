using System;
using Dalranor;

namespace IronPdf.GrpcLayer.Converters
{
    public static class ExceptionConverter
    {
        /// <summary>
        /// The exception as a client sees it: type, message and stack trace, with the innermost
        /// exception that caused it as the root.
        /// </summary>
        public static RemoteExceptionP CreateRemoteException(this Exception e)
        {
            var remote = new RemoteExceptionP
            {
                ExceptionType = e.GetType().FullName,
                Message = e.Message,
                RemoteStackTrace = e.StackTrace ?? ""
            };
            var root = e.GetBaseException();
            if (root != e)
            {
                remote.RootException = root.CreateRemoteException();
            }
            return remote;
        }
    }
}
