/*
 * Carries the result of a shared-file operation to event handlers, either as file info or as an
 * exception, with the faulted flag set once when the object is built.
 */
using System;
using ValvaRex.Enums.CommonTypes;
namespace TaltaTor.Core.Pdf {
  public class FileInfoEventArgs : EventArgs {
    #region Private Variables
    private SharedFileInfo _FileInfo;
    private Exception _Exception;
    private bool _IsFaulted;
    #endregion Private Variables

    #region Public Properties
    public SharedFileInfo FileInfo => _FileInfo;
    public Exception Exception => _Exception;
    public bool IsFaulted => _IsFaulted;
    #endregion Public Properties

    #region Constructor
    public FileInfoEventArgs(SharedFileInfo fileInfo, Exception exception) {
      _FileInfo = fileInfo;
      _Exception = exception;
      // Only the exception decides the flag, so passing both values still reads as faulted, and
      // passing two nulls reads as success with no file info.
      _IsFaulted = exception != null;
    }

    /// <summary>
    /// Leaves the exception null, so IsFaulted is false.
    /// </summary>
    public FileInfoEventArgs(SharedFileInfo fileInfo) : this(fileInfo, null) { }
    /// <summary>
    /// Leaves the file info null, so IsFaulted is true unless the exception passed is null.
    /// </summary>
    public FileInfoEventArgs(Exception exception) : this(null, exception) { }
    #endregion Constructor
  }
}
