// Stand-in for the IKVM runtime that the converted code was built against: ikvm.runtime.Util.mapException,
// which gives the Java exception a .NET exception stands for.
namespace ikvm.runtime
{
    public static class Util
    {
        /// <summary>
        /// A Java exception stays itself; a .NET exception becomes the java.lang.Exception it stands
        /// for, or a java.lang.Error when the runtime itself failed (memory, stack).
        /// </summary>
        public static System.Exception mapException(System.Exception x)
        {
            if (x is java.lang.Exception || x is java.lang.Error)
            {
                return x;
            }
            if (x is System.OutOfMemoryException || x is System.InsufficientExecutionStackException)
            {
                return new java.lang.Error(x.Message);
            }
            return new java.lang.Exception(x.Message);
        }
    }
}
