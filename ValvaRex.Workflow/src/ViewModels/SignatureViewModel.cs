/*
 * Keeps a signature image for one workflow variable as a PNG file in a per-instance folder, and
 * stores only the Base64 SHA-1 hash of its bytes in the item. Initialize creates the folder and
 * compares the stored hash with the file on disk. A missing or mismatching file is first rewritten
 * from the instance variable repository, and then its bytes are loaded. SetSignature and
 * ClearSignature change the bytes, the hash and the item in memory only. NextCommandAsync writes
 * the file. _CurrentSignatureHash and _CurrentSignatureBytes always change together, so an
 * unchanged image skips the item update.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;
using ValvaRex.Enums.ErrorCodes.ValidationCodes;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Workflow.Exceptions;
using System.Linq;

namespace ValvaRex.Workflow.ViewModels
{
    internal class SignatureViewModel : WorkflowViewModel, ISignatureViewModel
    {
        /// <summary>
        /// A null hash means no signature is held. The hash is compared before any update to detect
        /// an unchanged image.
        /// </summary>
        private string _CurrentSignatureHash;
        private byte[] _CurrentSignatureBytes;
        private readonly IFileManager _FileManager;
        private readonly string _SignatureFileName;
        private readonly string _CurrentObjectFolderName;
        private readonly ISignatureItem _SignatureItem;
        private readonly ISignatureAgendaItem _SignatureAgendaItem;
        private readonly Guid _UiInstance;
        private readonly IInstanceVariableRepository _InstanceVariableRepository;

        public SignatureViewModel(IEnablingStateItem enablingStateItem,
            ISignatureItem signatureItem, ISignatureAgendaItem signatureAgendaItem, 
            IFileManager fileManager, Guid uiInstance, IInstanceVariableRepository instanceVariableRepository) : base(signatureItem.VariableDescriber, enablingStateItem)
        {
            // The describer must implement ISignatureVariableDescriber, since its IdStep,
            // IdVariable and GuiMode are read without a null check.
            var signatureVariableDescriber = signatureItem.VariableDescriber as ISignatureVariableDescriber;
            
            _FileManager = fileManager;
            _SignatureItem = signatureItem;
            _SignatureAgendaItem = signatureAgendaItem;
            _UiInstance = uiInstance;
            _InstanceVariableRepository = instanceVariableRepository;

            // The name is step id, variable id and item index, for example IdStep 3, IdVariable 7
            // and Index 0 give "3-7-0.png".
            _SignatureFileName = signatureVariableDescriber.IdStep.ToString() + "-" + signatureVariableDescriber.IdVariable + "-" + _SignatureItem.Index + ".png";
            // Each UI instance gets its own subfolder under the pictures directory, so different
            // instances do not share files.
            _CurrentObjectFolderName = Path.Combine(_FileManager.ValvaRexPicturesDirectoryName, _UiInstance.ToString());
            InitializeGuidModeProperty(signatureVariableDescriber.GuiMode, null);
            _EnablingStateItem.AsyncPropertyChanged = OnCurrentEnablingValueChange;

        }

        public override async Task Initialize()
        {
            // The folder must exist before InitializeFields reads from it or RecreateImage saves
            // into it.
            await _FileManager.CreateFolderAsync(_CurrentObjectFolderName);
            await InitializeFields();
        }

        private async Task InitializeFields()
        {
            // A disabled field loads nothing, so CurrentSignatureBytes stays null.
            if (IsEnabled)
            {
                await SetValue(_SignatureItem.Value.Hash);
            }
        }


        public byte[] CurrentSignatureBytes => _CurrentSignatureBytes;

        private async Task SetCurrentSignatureBytes(byte[] value)
        {
            // Null bytes give a null hash. Clearing twice, or setting the same image twice,
            // therefore changes nothing and raises no notification.
            var hash = value == null ? null : Convert.ToBase64String(CalculateHash(value));
            if (hash != _CurrentSignatureHash)
            {
                if (value == null)
                {
                    await _SignatureItem.SetValue(new SignatureItemValue());
                }
                else
                {
                    await _SignatureItem.SetValue(new SignatureItemValue(hash));
                }
                _CurrentSignatureBytes = value;
                _CurrentSignatureHash = hash;
                await NotifyPropertyChanged(nameof(CurrentSignatureBytes));
            }
        }

        private async Task<byte[]> GetCurrentSignatureBytes()
        {
            // Returns null when the folder or the file does not exist. Otherwise it returns a copy
            // of the bytes the file manager read.
            if (!await _FileManager.CheckFolderExistingLocalAsync(_CurrentObjectFolderName))
            {
                return null;
            }

            if (await _FileManager.CheckFileExistingLocalAsync(_CurrentObjectFolderName, _SignatureFileName))
            {
                return (byte[])(await _FileManager.GetFileByteArrayAsync(_CurrentObjectFolderName, _SignatureFileName)).Clone();
            }

            return null;
        }

        /// <summary>
        /// Reads from the stream's current position to its end. The caller still owns the stream
        /// and must dispose it.
        /// </summary>
        public async Task SetSignature(Stream imageStream)
        {
            using (var memoryStream = new MemoryStream())
            {
                await imageStream.CopyToAsync(memoryStream);
                await SetCurrentSignatureBytes(memoryStream.ToArray());
            }
        }

        public async Task ClearSignature()
        {
            await SetCurrentSignatureBytes(null);
        }

        public override IItem GetCurrentItem()
        {
            return _SignatureItem.Clone();
        }

        public override IViewModelValidationInfo Validate()
        {
            // Only the mandatory rule is checked here. An empty SignatureItemValue counts as no
            // signature.
            if (IsEnabled && IsMandatory && _SignatureItem.Value.Equals(new SignatureItemValue()))
            {
                return new ViewModelNotValidValidationInfo(_SignatureItem.VariableDescriber.Name, _SignatureItem.VariableDescriber.Label,
                    _SignatureItem.VariableDescriber.IdVariable,
                    _SignatureItem.VariableDescriber.IdStep,
                    _SignatureItem.VariableDescriber.IdModelRevision, new[]
                    {
                        new ViewModelValidationError((int)ViewModelValidationCode.InvalidMandatoryValue,
                            string.Format(ValidationMessages.ValidationCodesAndMessages[(int)ViewModelValidationCode.InvalidMandatoryValue],
                                _SignatureItem.VariableDescriber.Label ?? _SignatureItem.VariableDescriber.Name))
                    });
            }

            return new ViewModelValidValidationInfo(_SignatureItem.VariableDescriber.Name, _SignatureItem.VariableDescriber.Label,
                _SignatureItem.VariableDescriber.IdVariable,
                _SignatureItem.VariableDescriber.IdStep,
                _SignatureItem.VariableDescriber.IdModelRevision);
        }

        private async Task SetValue(string hash)
        {
            if (!string.IsNullOrEmpty(hash))
            {
                byte[] byteArray;
                if (!await _FileManager.CheckFileExistingLocalAsync(_CurrentObjectFolderName, _SignatureFileName))
                {
                    // A stored hash with no file on disk means the image is fetched again from the
                    // repository before it can be shown.
                    bool recreate = await RecreateImage();
                    if (!recreate)
                    {
                        throw new Exception("Image creation from db fail");
                    }

                    byteArray = await GetCurrentSignatureBytes();
                }
                else
                {
                    byteArray = await _FileManager.GetFileByteArrayAsync(_CurrentObjectFolderName, _SignatureFileName);
                    var hashImageFile = Convert.ToBase64String(CalculateHash(byteArray));
                    // A file whose hash differs from the stored one is rewritten from the
                    // database, and the rewritten bytes are the ones passed on below.
                    if (hash != hashImageFile)
                    {
                        bool recreate = await RecreateImage();
                        if (!recreate)
                        {
                            throw new Exception("Image creation from db fail");
                        }

                        byteArray = await GetCurrentSignatureBytes();
                    }
                }


                // The bytes are hashed again inside SetCurrentSignatureBytes. The hash field
                // starts as null, so the first load always sets the item and raises the
                // notification.
                await SetCurrentSignatureBytes(byteArray);
            }
            else
            {
                await SetCurrentSignatureBytes(null);
            }
        }

        private async Task<bool> RecreateImage()
        {
            // The repository read runs on the thread pool. The image is looked up by UI instance,
            // step, variable and the "VALUE" key.
            var imageData = await Task.Run(()=> _InstanceVariableRepository.GetImageVariable(_UiInstance, 
                _SignatureItem.VariableDescriber.IdStep, _SignatureItem.VariableDescriber.IdVariable, "VALUE"));

            try
            {
                await _FileManager.SaveFileAsync(_CurrentObjectFolderName, _SignatureFileName, imageData);
            }
            catch (AggregateException ag) when (ag.InnerExceptions.Any(e => e.GetType() != typeof(ArgumentNullException)
                                                                            && e.GetType() != typeof(ArgumentException)))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// SHA-1 gives a 20-byte digest, which is a 28-character Base64 string once converted.
        /// </summary>
        private static byte[] CalculateHash(byte[] bytes)
        {
            using (var sha = new SHA1Managed())
            {
                return sha.ComputeHash(bytes);
            }
        }

        private async Task NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            if (AsyncPropertyChanged != null)
            {
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private async Task OnCurrentEnablingValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(_EnablingStateItem.Value))
            {
                await NotifyPropertyChanged(nameof(IsEnabled));
            }
        }

        public override async Task NextCommandAsync()
        {
            // The file is written only when a signature is held. After ClearSignature, any file
            // from earlier stays on disk.
            if (!string.IsNullOrEmpty(_CurrentSignatureHash))
            {
                await _FileManager.SaveFileAsync(_CurrentObjectFolderName, _SignatureFileName, _CurrentSignatureBytes);
            }
        }
    }
}
