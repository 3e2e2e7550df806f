// Stand-in for Java.IO.File, OutputStream and FileOutputStream (Mono.Android),
// backed by System.IO.
using System.IO;

namespace Java.IO
{
    public class File : Java.Lang.Object, ISerializable
    {
        readonly string path;

        public File(string pathname) { path = pathname; }

        public File(File parent, string child) { path = System.IO.Path.Combine(parent.path, child); }

        public virtual string AbsolutePath => System.IO.Path.GetFullPath(path);

        public virtual string Path => path;

        public override string ToString() => path;

        public virtual bool CanExecute() => Exists();

        public virtual bool CreateNewFile()
        {
            if (Exists()) return false;
            using (System.IO.File.Create(path)) { }
            return true;
        }

        public virtual bool Delete()
        {
            if (System.IO.File.Exists(path)) { System.IO.File.Delete(path); return true; }
            if (Directory.Exists(path) && Directory.GetFileSystemEntries(path).Length == 0) { Directory.Delete(path); return true; }
            return false;
        }

        public virtual bool Exists() => System.IO.File.Exists(path) || Directory.Exists(path);

        public virtual bool Mkdirs()
        {
            if (Exists()) return false;
            Directory.CreateDirectory(path);
            return true;
        }
    }

    public abstract class OutputStream : Java.Lang.Object
    {
        public abstract void Close();

        public virtual void Write(byte[] buffer) => Write(buffer, 0, buffer.Length);

        public abstract void Write(byte[] buffer, int offset, int count);

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }

    public class FileOutputStream : OutputStream
    {
        readonly FileStream stream;

        public FileOutputStream(File file) { stream = new FileStream(file.Path, FileMode.Create, FileAccess.Write); }

        public override void Write(byte[] buffer, int offset, int count) => stream.Write(buffer, offset, count);

        public override void Close() => stream.Dispose();
    }
}
