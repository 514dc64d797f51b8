namespace IronPdf.GrpcLayer
{
    public static class Setting
    {
        /// <summary>
        /// The remote engine server documents are handled by; null handles them in this process.
        /// </summary>
        public static string Connection { get; set; }
    }
}
