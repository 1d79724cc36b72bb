using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.IO;

using Conditions;

using ValvaRex.Workflow.StateModel;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Describers;


namespace ValvaRex.Workflow.ViewModels
{
    /// <summary>
    /// Photo field view model. The image bytes live in a local file named after step, variable and
    /// index; the item stores only a SHA1 hash in Base64.
    /// </summary>
    internal class PhotoViewModel : WorkflowViewModel, IPhotoViewModel
    {

        private byte[] _CurrentPhotoBytes; 
        private string _CurrentPhotoHash; 
        private readonly IFileManager _FileManager;
        private readonly IMediaManager _MediaManager;
        private readonly IImageCompressor _ImageCompressor;
        private readonly string _PhotoFileName;
        private readonly string _CurrentObjectFolderName;

        /// <summary>
        /// Both compressor targets use this value, so the image is bounded to a 683 by 683 box.
        /// </summary>
        const int _MaxImageDimension = 683;
        const float _MaxEstimatedPhotoSize = 100000;        //Aprox 0.1Mb

        /// <summary>
        /// Filled by the constructor but not read by any code shown here.
        /// </summary>
        private Dictionary<float, int> _EstimatedCompressionRatios;

        private readonly IPhotoItem _PhotoItem;
        private readonly IPhotoAgendaItem _PhotoAgendaItem;

        /// <summary>
        /// We don't want to store the image in the model state 
        /// </summary>
        private readonly Guid _UiInstance;
        private readonly IInstanceVariableRepository _InstanceVariableRepository;

        public PhotoViewModel(IEnablingStateItem enablingStateItem,
            IPhotoItem photoItem,
            IPhotoAgendaItem photoAgendaItem,
            IFileManager fileManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor,
            Guid uiInstance,
            IInstanceVariableRepository instanceVariableRepository)
            : base(photoItem.VariableDescriber, enablingStateItem)
        {
            var varDesc = (IPhotoVariableDescriber)photoItem.VariableDescriber;

            InitializeGuidModeProperty();

            _FileManager = fileManager;
            _MediaManager = mediaManager;
            _ImageCompressor = imageCompressor;

            _PhotoItem = photoItem;
            _PhotoAgendaItem = photoAgendaItem;
            _UiInstance = uiInstance;
            _InstanceVariableRepository = instanceVariableRepository;


            CreateEstimatedCompressionRatios();

            // Step, variable and item index make the file name unique per photo within the
            // instance folder, e.g. 3-12-0.png.
            _PhotoFileName = varDesc.IdStep.ToString() + "-" + varDesc.IdVariable.ToString() + "-"+ photoItem.Index.ToString() + ".png";
            _CurrentObjectFolderName = Path.Combine(_FileManager.ValvaRexPicturesDirectoryName, uiInstance.ToString());

            // Called a second time with the describer's GuiMode, after the parameterless call
            // above.
            InitializeGuidModeProperty(varDesc.GuiMode, null);

            //An user can be blocked to change current value (with a fixed current agenda item, IsEnabled will be false and current value will remain equals to the original value)
            //PhotoItem lacks on notification property changed is not expected to be modified once created. Changes are made just on an instance property!
            _EnablingStateItem.AsyncPropertyChanged += OnCurrentEnablingValueChange;
        }

        /// <summary>
        /// The folder must exist before InitializeField reads or recreates the photo file.
        /// </summary>
        public async override Task Initialize()
        {
            await _FileManager.CreateFolderAsync(_CurrentObjectFolderName);

            await InitializeField();
        }

        private async Task InitializeField()
        {
            if (IsEnabled)
            {
                await SetValue(_PhotoItem.Value.Hash);
            }
        }

        public byte[] CurrentPhotoBytes
        {
            get
            {
                return _CurrentPhotoBytes;
            }
        }

        private async Task SetCurrentPhotoBytes(byte[] value)
        {
            // A null value gives a null hash, so clearing an already empty photo does nothing.
            string hash = value == null ? null : Convert.ToBase64String(CalculateHash(value));

            // Identical bytes give the same hash, so saving or notifying is skipped when the image
            // is unchanged.
            if (hash != _CurrentPhotoHash)
            {
                //Photos are members it's value will not be notified to OnCurrentItemValueChange when changed.
                if (value == null)
                {
                    await _PhotoItem.SetValue(new PhotoItemValue());
                }
                else
                {
                    await _PhotoItem.SetValue(new PhotoItemValue(hash));
                } 

                // Bytes and hash are updated together, so NextCommandAsync always saves bytes that
                // match the hash.
                _CurrentPhotoBytes = value;
                _CurrentPhotoHash = hash;

                await NotifyPropertyChanged(nameof(CurrentPhotoBytes));
            }
        }

        public async Task TakePhoto()
        {
            var photo = await _MediaManager.TakePhotoAndGetPathAsync();

            await CompressImage(photo);
        }

        public async Task PickPhoto()
        {
            var photo = await _MediaManager.PickPhotoAndGetPathAsync();

            await CompressImage(photo);
        }

        private async Task CompressImage(string photoPath)
        {
            // A cancelled take or pick returns an empty path, which leaves the current photo
            // unchanged.
            if (!string.IsNullOrWhiteSpace(photoPath))
            {
                // The file must be readable; the compressor gets the stream rewound to its start.
                using (var originalFileStream = await _FileManager.GetFileStreamAsync(photoPath))
                {
                    originalFileStream.Position = 0;

                    using (var compressedFileStream = _ImageCompressor.AdjustedImageToStream(originalFileStream, _MaxImageDimension, _MaxImageDimension, _MaxEstimatedPhotoSize))
                    {
                        compressedFileStream.Position = 0;

                        using (var memFileStream = new MemoryStream())
                        {
                            await compressedFileStream.CopyToAsync(memFileStream);

                            await SetCurrentPhotoBytes(memFileStream.ToArray());
                        }
                    }
                }
            }
        }

        public async Task ClearPhoto()
        {
            await SetCurrentPhotoBytes(null);
        }

        public override IItem GetCurrentItem()
        {
            return _PhotoItem.Clone();
        }

        public override IViewModelValidationInfo Validate()
        {
            if (IsMandatory && _PhotoItem.Value.Equals(new PhotoItemValue()) && IsEnabled)
            {
                return new ViewModelNotValidValidationInfo(_PhotoItem.VariableDescriber.Name,
                    _PhotoItem.VariableDescriber.Label,
                    _PhotoItem.VariableDescriber.IdVariable,
                    _PhotoItem.VariableDescriber.IdStep,
                    _PhotoItem.VariableDescriber.IdModelRevision,
                    new IViewModelValidationError[] { new ViewModelValidationError(ValidationMessages.IsMandatory, string.Format(ValidationMessages.ValidationCodesAndMessages[ValidationMessages.IsMandatory], _PhotoItem.VariableDescriber.Label ?? _PhotoItem.VariableDescriber.Name)) });
            }

            return new ViewModelValidValidationInfo(_PhotoItem.VariableDescriber.Name,
                _PhotoItem.VariableDescriber.Label,
                _PhotoItem.VariableDescriber.IdVariable,
                _PhotoItem.VariableDescriber.IdStep,
                _PhotoItem.VariableDescriber.IdModelRevision);
        }

        private async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (AsyncPropertyChanged != null)
            {
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private async Task OnCurrentEnablingValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "Value")
            {
                await NotifyPropertyChanged(nameof(IsEnabled));
            }
        }

        private void CreateEstimatedCompressionRatios()
        {
            _EstimatedCompressionRatios = new Dictionary<float, int>();

            //375x283 - 22.22mm - Dimensiones foto con celular sin compresión - Celular 48mp - Tamaño foto aprox: 306 mb - Ratio de compressión: 55
            _EstimatedCompressionRatios.Add(43.27f, 55);

            //546x420 - 32.39mm - Dimensiones foto con celular sin compresión - Celular 48mp - Tamaño foto aprox: 1.8 mb - Ratio de compressión: 60
            _EstimatedCompressionRatios.Add(36.9f, 60);

            //707x524 - 41.94mm - Dimensiones foto con celular sin compresión - Celular 48mp - Tamaño foto aprox: 1.2 mb - Ratio de compressión: 65
            _EstimatedCompressionRatios.Add(34.24f, 65);

            //978x645 - 58.00mm - Dimensiones foto con celular sin compresión - Celular 48mp - Tamaño foto aprox: 2.6mb - Ratio de compressión: 70
            _EstimatedCompressionRatios.Add(31.5f, 70);

            //1089x820 - 64.56mm - Dimensiones foto con celular sin compresión - Celular 48mp - Tamaño foto aprox: 2.5mb - Ratio de compressión: 75
            _EstimatedCompressionRatios.Add(26f, 75);

            //1461x1093 - 86.63mm - Dimensiones foto con celular sin compresión - Celular 48mp - Tamaño foto aprox: 3.7mb - Ratio de compressión: 80
            _EstimatedCompressionRatios.Add(25.06f, 80);

            //1924x1440 - 114.09mm - Dimensiones foto con celular sin compresión - Celular 48mp - Tamaño foto aprox: 4mb - Ratio de compressión: 85
            _EstimatedCompressionRatios.Add(19.08f, 85);

            //2477x1871 - 146.82mm - Dimensiones foto con celular sin compresión - Celular 48mp - Tamaño foto aprox: 5mb - Ratio de compressión: 90
            _EstimatedCompressionRatios.Add(14.3f, 90);

            //3267x2347 - 176.73mm - Dimensiones foto con celular sin compresión - Celular 48mp - Tamaño foto aprox: 6.5mb - Ratio de compressión: 95
            _EstimatedCompressionRatios.Add(9.88f, 95);

            //4624x3488 - 261.81mm - Dimensiones foto con celular sin compresión - Celular 48mp - Tamaño foto aprox: 9.1mb - Ratio de compressión: 100
            _EstimatedCompressionRatios.Add(5.27f, 100);
        }

        /// <summary>
        /// Loads the photo for a stored hash. A missing file is restored from the repository, and a
        /// file whose hash differs is overwritten from it.
        /// </summary>
        private async Task SetValue(string hash)
        {
            if (!string.IsNullOrEmpty(hash))
            {
                byte[] photo;

                //If file doesn't exist it will be recreated from model variable
                if (!await _FileManager.CheckFileExistingLocalAsync(_CurrentObjectFolderName, _PhotoFileName))
                {
                    // A failed rewrite means the stored image can't be shown, so this aborts with
                    // an exception.
                    if (!await RecreateImage())
                    {
                        throw new Exception("Image creation from db fail");
                    }

                    // Read back from disk, so photo is null if the folder or file is still absent
                    // after the save.
                    photo = await GetCurrentPhotoBytes();
                }
                else
                {
                    photo = await _FileManager.GetFileByteArrayAsync(_CurrentObjectFolderName, _PhotoFileName);

                    //Modified file without changing its name, SQLite variable hash has another value, so it's necessary to regenerate it from file
                    string hash1 = Convert.ToBase64String(CalculateHash(photo));
                    // On a hash mismatch the file is rewritten and photo is read back from it.
                    if (hash != hash1)
                    {
                        if (!await RecreateImage())
                        {
                            throw new Exception("Image creation from db fail");
                        }

                        photo = await GetCurrentPhotoBytes();
                    }
                }

                await SetCurrentPhotoBytes(photo);
            }
            else
            {
                await SetCurrentPhotoBytes(null);
            }
        }

        /// <summary>
        /// Writes the repository's stored VALUE for this variable to the local photo file. False
        /// means the write failed with an I/O-type error.
        /// </summary>
        private async Task<bool> RecreateImage()
        {
            //As variableDescriber are going to be removed from the workflow obj in the future, we are going to use PhotoItem directly
            var variable = await Task.Run(() => _InstanceVariableRepository.GetImageVariable(_UiInstance, _PhotoItem.VariableDescriber.IdStep, _PhotoItem.VariableDescriber.IdVariable, "VALUE"));
           
            try
            {
                await _FileManager.SaveFileAsync(_CurrentObjectFolderName, _PhotoFileName, variable);
            }
            //AggregateException can throw UnauthorizedAccessException or undocumented IOException. As we can't know if folder or file can be created or not we must implement this try catch  
            catch (AggregateException aex)
            {
                /*  As we are saving under and ValvaRex or ValvaRexTest subfolder with read access for everyone we don't expect to receive an UnauthorizedAccessException.
                 *  A PathTooLong or IOException exception can happend but I don't expect to see this coming.
                 *  ArgumentNull and WrongArgument can't throw unless the programmer is really tired or his mind is elsewhere at that moment.
                 *  So I believe the possibility of receiving any undocumented IOException is remote.
                 *  So, in essence we are going to catch an exception just only when sdcard (mounted to emulated storage) is unmounted.
                 */

                if (aex.InnerExceptions.Any(e => e.GetType() != typeof(ArgumentNullException) && e.GetType() != typeof(ArgumentException)))
                {
                    return false;
                }

                throw;
            }

            return true;
        }

        private async Task<byte[]> GetCurrentPhotoBytes()
        {
            if(!await _FileManager.CheckFolderExistingLocalAsync(_CurrentObjectFolderName))
            {
                return null;
            }

            if (await _FileManager.CheckFileExistingLocalAsync(_CurrentObjectFolderName, _PhotoFileName))
            {
                // The array is cloned, so callers never share the file manager's buffer.
                return (byte[])(await _FileManager.GetFileByteArrayAsync(_CurrentObjectFolderName, _PhotoFileName)).Clone();
            }
            else
            {
                return null;
            }
        }

        private static byte[] CalculateHash(byte[] bytes)
        {
            using (var managed = new SHA1Managed())
            {
                var computeHash = managed.ComputeHash(bytes);

                return computeHash;
            }
        }

       public async override Task NextCommandAsync()
        {
            // Only a present photo is written; a cleared photo leaves any earlier file on disk.
            if (!string.IsNullOrEmpty(_CurrentPhotoHash))
            {
                await _FileManager.SaveFileAsync(_CurrentObjectFolderName, _PhotoFileName, _CurrentPhotoBytes);
            }
        }
    }
}
