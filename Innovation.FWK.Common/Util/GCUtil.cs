/*
 * Releases objects and streams, then forces a full garbage collection after each release. Close
 * works on any object, using ReflectionUtil to call whichever parameterless Close, Dispose and
 * Abort methods it has, in that order; CloseStream checks for four reader and stream types;
 * Dispose and DisposeObject take an IDisposable. Every method does nothing when passed null.
 */
using System;
using System.IO;

namespace Innovation.FWK.Common.Util
{
    public class GCUtil
    {

        public static void Close(object obj)
        {
            if (obj != null)
            {
                // The three lookups are independent, so an object that has both Close and Dispose
                // receives both calls.
                if (ReflectionUtil.HasMethod(obj, "Close", new Type[0])) { ReflectionUtil.InvokeMethod(obj, "Close", new object[0]); }
                if (ReflectionUtil.HasMethod(obj, "Dispose", new Type[0])) { ReflectionUtil.InvokeMethod(obj, "Dispose", new object[0]); }
                if (ReflectionUtil.HasMethod(obj, "Abort", new Type[0])) { ReflectionUtil.InvokeMethod(obj, "Abort", new object[0]); }
                // This clears only the local parameter; the caller's variable still holds the
                // object.
                obj = null;

                GCUtil.Collect();
            }
        }

        public static void Dispose(IDisposable obj)
        {
            if (obj != null)
            {
                obj.Dispose(); obj = null;

                GCUtil.Collect();
            }
        }

        #region  Close IO Stream
        /// <summary>
        /// Close a stream
        /// </summary>
        /// <param name="ioStream"></param>
        public static void CloseStream(object ioStream)
        {
            if (ioStream != null)
            {
                // Types are tested in order with Stream first; an object of none of the four types
                // is not closed, yet it still triggers the collection below.
                if (ioStream is Stream)
                {
                    Stream stream = ioStream as Stream;
                    stream.Close();
                    stream.Dispose();
                }
                else if (ioStream is TextWriter)
                {
                    TextWriter writer = ioStream as TextWriter;
                    writer.Close();
                    writer.Dispose();
                }
                else if (ioStream is TextReader)
                {
                    TextReader reader = ioStream as TextReader;
                    reader.Close();
                    reader.Dispose();
                }
                else if (ioStream is BinaryReader)
                {
                    BinaryReader reader = ioStream as BinaryReader;
                    reader.Close();
                    reader.Dispose();
                }
                ioStream = null;

                GCUtil.Collect();
            }
        }

        public static void DisposeObject(IDisposable obj)
        {
            if (obj != null)
            {
                obj.Dispose();
                obj = null;

                GCUtil.Collect();
            }
        }
        #endregion


        /// <summary>
        /// Notify GC to do collect
        /// </summary>
        public static void Collect()
        {
            // Every non-null release in this class ends here, so each one costs a full forced
            // collection.
            GC.Collect();
        }
    }
}
