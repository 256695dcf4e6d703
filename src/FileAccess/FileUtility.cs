/*
 * Wraps file system calls for directories, text files, file sizes and images so that expected I/O
 * failures are logged as errors and turned into a neutral result (false, an empty string, an empty
 * array or 0) instead of being thrown. Each method works alone on the paths passed in; the only
 * shared state is the logger and the lazily created Instance. LoadImageFromPath does not follow
 * this pattern: it catches nothing, so errors from bad paths or image data reach the caller.
 */
using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows.Media.Imaging;
using Sap.Talritec.Common.Utilities.Extensions;
using Sap.Talritec.Common.Utilities.Logger;

namespace Sap.Talritec.Utilities.FileAccess
{
    public class FileUtility
    {
        #region [Members]

        private static readonly ILogger log = LogManager.GetLogger(typeof(FileUtility));
        private static FileUtility instance;

        #endregion [Members]

        #region [Properties]

        /// <summary>
        /// Created on first access and then reused; the class holds no per-instance state.
        /// </summary>
        public static FileUtility Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FileUtility();
                }

                return instance;
            }
        }

        #endregion [Properties]

        #region [Public Methods]

        /// <summary>
        /// Create a directory, catching the possible exceptions Logging it as Error
        /// If the directory already exists, then nothing happen
        /// </summary>
        /// <param name="path">The path to the directory</param>
        /// <returns>True if the datai was created, false if an exception occured</returns>
        public bool CreateDirectory(string path)
        {
            bool isCreated = false;

            // PathTooLongException and DirectoryNotFoundException derive from IOException, and
            // ArgumentNullException from ArgumentException, so the more specific catches must stay
            // above the general ones or they would never run.
            try
            {
                // Directory.CreateDirectory also returns the directory when it already exists, so
                // true means the directory exists afterwards, not that it was newly made.
                if (Directory.CreateDirectory(path) != null)
                {
                    isCreated = true;
                }
            }
            catch (PathTooLongException e)
            {
                log.Error("The specified path exceeded the defined maximum length", e);
            }
            catch (DirectoryNotFoundException e1)
            {
                log.Error("The specified path is invalid", e1);
            }
            catch (IOException e2)
            {
                log.Error("The directory specified by path is a file or the network is unknown", e2);
            }
            catch (UnauthorizedAccessException e3)
            {
                log.Error("The user does not have access to the filepath", e3);
            }
            catch (ArgumentNullException e4)
            {
                log.Error("The specified path is null", e4);
            }
            catch (ArgumentException e5)
            {
                log.Error("The specified path contains invalid characters", e5);
            }
            catch (NotSupportedException e6)
            {
                log.Error("The specified path contains a colon character (:) that is not part of a drive label", e6);
            }

            return isCreated;
        }

        /// <summary>
        /// Returns the files directly inside path whose extension matches one of the set flags of
        /// extensions, ignoring case, and whose size in bytes is at most maxfileSize.
        /// </summary>
        public FileInfo[] GetAllFilesByExtension(string path, FileExtensionEnum extensions, long maxfileSize)
        {
            if (Directory.Exists(path))
            {
                try
                {
                    DirectoryInfo directory = new DirectoryInfo(path);
                    // Each set flag becomes a dot-prefixed extension from its name, so a flag
                    // named Png matches file.png or FILE.PNG.
                    string[] extensionList = extensions.GetFlags().Select(value => $".{value.ToString()}").ToArray();

                    // ToArray runs the lazy enumeration inside the try, so failures while listing
                    // are caught here; subdirectories are not searched.
                    return directory.EnumerateFiles("*", SearchOption.TopDirectoryOnly)
                        .Where(file => extensionList.Any(
                            extension => file.Extension.Equals(extension, StringComparison.InvariantCultureIgnoreCase)))
                        .Where(file => file.Length <= maxfileSize).ToArray();
                }
                catch (SecurityException securityException)
                {
                    log.Error("The user does not have the required permission to access the background image folder", securityException);
                }
                catch (PathTooLongException longPathException)
                {
                    log.Error("The background image folder is too long.", longPathException);
                }
                
            }
            // A missing directory or a caught failure yields an empty array, never null.
            return new FileInfo[0];
        }

        public bool WriteFileToPath(string path, string file, string content)
        {
            // An empty or null path or file name returns false before touching the disk.
            if (String.IsNullOrEmpty(path) || String.IsNullOrEmpty(file))
            {
                return false;
            }
            bool isWrite = false;
            
            // The directory must already exist; it is not created here, so a missing one gives
            // false.
            if (Directory.Exists(path))
            {
                try
                {
                    // Creates the file or overwrites any existing content with content.
                    File.WriteAllText(Path.Combine(path, file), content);
                    isWrite = true;
                }
                catch (PathTooLongException e)
                {
                    log.Error("The specified path exceeded the defined maximum length for writing the file ", e);
                }
                catch (DirectoryNotFoundException e1)
                {
                    log.Error("The specified path is invalid for writing the file", e1);
                }
                catch (IOException e2)
                {
                    log.Error("The directory specified by path is a file or the network is unknown", e2);
                }
                catch (UnauthorizedAccessException e3)
                {
                    log.Error("The user does not have access to the filepath or writing the file", e3);
                }
                catch (ArgumentNullException e4)
                {
                    log.Error("The specified path or content is null", e4);
                }
                catch (ArgumentException e5)
                {
                    log.Error("The specified path or content contains invalid characters", e5);
                }
                catch (NotSupportedException e6)
                {
                    log.Error("The specified path or content contains a colon character (:) that is not part of a drive label", e6);
                }
                catch (SecurityException securityException)
                {
                    log.Error("The user does not have the required permission.", securityException);
                }
            }
            
            // True only when WriteAllText returned without throwing.
            return isWrite;
        }

        public string LoadFileFromPath(string path, string file)
        {
            // An empty string is returned for empty arguments, a missing directory and every
            // caught failure, so callers cannot tell these apart from an empty file.
            string content = string.Empty;
            
            if (String.IsNullOrEmpty(path) || String.IsNullOrEmpty(file))
            {
                return content;
            }

            if (Directory.Exists(path))
            {
                try
                {
                    // Reads the whole file at once with File.ReadAllText, which detects the
                    // encoding from a byte order mark.
                    content = File.ReadAllText(Path.Combine(path, file));
                }
                catch (PathTooLongException e)
                {
                    log.Error("The specified path exceeded the defined maximum length for reading the file ", e);
                }
                catch (DirectoryNotFoundException e1)
                {
                    log.Error("The specified path is invalid for reading the file", e1);
                }
                catch (IOException e2)
                {
                    log.Error("The directory specified by path is a file or the network is unknown", e2);
                }
                catch (UnauthorizedAccessException e3)
                {
                    log.Error("The user does not have access to the filepath or for reading the file", e3);
                }
                catch (ArgumentNullException e4)
                {
                    log.Error("The specified path is null", e4);
                }
                catch (ArgumentException e5)
                {
                    log.Error("The specified path or content contains invalid characters", e5);
                }
                catch (NotSupportedException e6)
                {
                    log.Error("The specified path or content contains a colon character (:) that is not part of a drive label", e6);
                }
                catch (SecurityException securityException)
                {
                    log.Error("The user does not have the required permission for reading the file.", securityException);
                }
            }
            return content;
        }

        /// <summary>
        /// Returns the length of the specified file
        /// </summary>
        /// <param name="pathToFile">The path with the file name and extension</param>
        /// <returns>The length of the file in bytes, or 0 if the file parameter does not exist or an exception occurs</returns>
        public long GetFileSizeFromPath(string pathToFile)
        {
            // 0 is also returned for any caught failure, the same as for an empty file.
            long fileSize = 0;
            
            if (String.IsNullOrEmpty(pathToFile))
            {
                log.Error("The specified path is null");
                return fileSize;
            }

            try
            {
                // Constructing FileInfo does not touch the disk; Length does, and it throws
                // FileNotFoundException for a missing file.
                FileInfo fileInfo = new FileInfo(pathToFile);
                fileSize = fileInfo.Length;
            }
            catch (UnauthorizedAccessException e3)
            {
                log.Error("The user does not have access to the filepath or for reading the file", e3);
            }
            catch (PathTooLongException e)
            {
                log.Error("The specified path exceeded the defined maximum length for reading the file ", e);
            }
            catch (FileNotFoundException ef)
            {
                // This catch sits above the IOException one because FileNotFoundException derives
                // from IOException.
                log.Error("The specified file does not exist on disk.", ef);
            }
            catch (ArgumentException e5)
            {
                log.Error("The specified path or content contains invalid characters", e5);
            }
            catch (NotSupportedException e6)
            {
                log.Error("The specified path or content contains a colon character (:) that is not part of a drive label", e6);
            }
            catch (IOException e2)
            {
                log.Error("The directory specified by path is a file or the network is unknown", e2);
            }
            catch (SecurityException securityException)
            {
                log.Error("The user does not have the required permission for reading the file.", securityException);
            }
            return fileSize;
        }
        #endregion [Public Methods]

        #region [Image Methods]

        /// <summary>
        /// Loads an image on the path provided with the specified size. 
        /// If depending on the center flag the image will be either centered or loaded from the top left corner.
        /// </summary>
        /// <param name="imgPath"> Full path to the image. </param>
        /// <param name="width"> Width of the image. </param>
        /// <param name="height"> Height of the iamge. </param>
        /// <param name="center"> Should image be position in the center. </param>
        /// <returns></returns>
        public BitmapSource LoadImageFromPath(string imgPath, int width, int height, bool center = false)
        {
            // Crop offsets stay 0 unless center is set, which keeps the top left corner.
            int top = 0, left = 0;

            // RelativeOrAbsolute lets imgPath be a full file path or a relative URI.
            Uri uri = new Uri(imgPath, UriKind.RelativeOrAbsolute);

            // Created with DelayCreation only to read the stored pixel size, which decides below
            // whether downscaling during decoding is needed.
            var imageOrigin = BitmapFrame.Create(uri, BitmapCreateOptions.DelayCreation, BitmapCacheOption.OnLoad);

            // import the image exactly (Avoids smoothing by decoding at the size the image is stored at)
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.UriSource = uri;

            // decode the height and width to the desired dimensions but preserves aspect ratio decoding the longest dimension.
            if (width > height)
            {
                // Only the larger requested dimension is set so decoding keeps the aspect ratio,
                // and only when the image is bigger; for example 800 by 600 requested on a 1600 by
                // 1200 image decodes to 800 by 600.
                if (imageOrigin.PixelWidth > width) image.DecodePixelWidth = width;
            }
            else
            {
                // When width equals height, the height is the one used.
                if (imageOrigin.PixelHeight > height) image.DecodePixelHeight = height;
            }

            // OnLoad reads the whole image during EndInit, so the file is not kept open after this
            // method returns.
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.CreateOptions = BitmapCreateOptions.DelayCreation;
            image.EndInit();
            // Freezing makes the bitmap read-only and usable from threads other than the one that
            // created it.
            image.Freeze();

            // Centering splits the overflow evenly; a decoded height of 700 against a requested
            // 600 gives top = floor(100 / 2) = 50.
            if (center && image.PixelHeight > height)
                top = (int)Math.Floor((image.PixelHeight - height) / 2.0);

            if (center && image.PixelWidth > width)
                left = (int)Math.Floor((image.PixelWidth - width) / 2.0);

            // The crop rectangle is never larger than the decoded image, so a smaller image is
            // returned at its own size without padding.
            CroppedBitmap cropped = new CroppedBitmap(image, new System.Windows.Int32Rect(left, top, Math.Min(image.PixelWidth, width), Math.Min(image.PixelHeight, height)));
            cropped.Freeze();

            image = null;

            return cropped;
        }
        #endregion [Image Methods]
    }
}
