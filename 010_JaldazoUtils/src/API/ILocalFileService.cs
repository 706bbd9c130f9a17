namespace Jaldazo.Utils.API
{
   /// <summary>
   /// Lists file names in folders given relative to the web root path.
   /// </summary>
   public interface ILocalFileService
   {
      /// <summary>
      /// returns all filenames relative to folder under webrootpath
      /// </summary>
      string[] GetFilenames(string relativePath);

      /// <summary>
      /// returns all filenames without Extension relative to folder under webrootpath
      /// </summary>
      string[] GetFilenamesWOExtension(string relativePath);
   }
}
