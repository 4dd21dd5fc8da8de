/*
 * Manages the attachments of one Aufnahme: images held through its BildOrderSet and PDF files held
 * in its AufnahmeAnhangSet, shown together in one read-only list of nested item view models, with
 * images first. Add and remove operations change the entity sets and the list together, and show a
 * busy indicator while they work. One image can be the display image (AnzeigeBild); image items
 * call back into SetDefaultBildAufnahme, so marking one clears the flag on the others. Validation
 * settings follow the document's check mode and Befischung type.
 */
using System;
using System.Collections.ObjectModel;
using System.Composition;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.ClientBefischung.Applications.Documents;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels
{
    public sealed class AufnahmeAnhaengeViewModel : ViewModel<DocumentViewGroup<BefischungDocument>,
        IAufnahmeAnhaengeView>
    {
        private readonly IMessageService m_messageService;
        private readonly IFileDialogService m_fileDialogService;
        private readonly ILocalizationService m_localizationService;
        private readonly IShellService m_shellService;
        /// <summary>
        /// Private mutable backing list; ItemList exposes it read-only, so only this class adds or
        /// removes items.
        /// </summary>
        private readonly ObservableCollection<AufnahmeAnhangViewModel> m_itemList;
        /// <summary>
        /// 20 * 1024 * 1024 bytes; larger PDF files are rejected before they are read.
        /// </summary>
        private const int MAX_FILE_SIZE_I = 20971520; // 20MB
        private AufnahmeAnhangViewModel m_selectedItem;

        /// <summary>
        /// Common base type that lets PDFs and images share ItemList; RemovePdf and RemoveImage
        /// tell them apart by their concrete type.
        /// </summary>
        public abstract class AufnahmeAnhangViewModel : DataModel
        {
            protected AufnahmeAnhangViewModel()
            {
            }
        }

        public class AufnahmePdfAnhangViewModel : AufnahmeAnhangViewModel
        {
            public AufnahmePdfAnhangViewModel(AufnahmeAnhang aufnahmeAnhang)
            {
                this.AufnahmeAnhang = aufnahmeAnhang;
            }

            public AufnahmeAnhang AufnahmeAnhang { get; }
        }

        public class AufnahmeImageAnhangViewModel : AufnahmeAnhangViewModel
        {
            private readonly Action<Bild> m_setDefaultBildAufnahmeDelegate;

            private bool m_isDefaultImage;

            public AufnahmeImageAnhangViewModel(Bild bild, bool isDefaultBild,
                Action<Bild> setDefaultBildAufnahmeDelegate)
            {
                this.Bild = bild;
                this.m_isDefaultImage = isDefaultBild;
                this.m_setDefaultBildAufnahmeDelegate = setDefaultBildAufnahmeDelegate;
            }

            public Bild Bild { get; }

            /// <summary>
            /// Only a change to true calls the delegate, which clears the flag on every other image
            /// item and sets AnzeigeBild; a change to false only notifies, so the clearing does not
            /// recurse.
            /// </summary>
            public bool IsDefaultImage
            {
                get => this.m_isDefaultImage;
                set
                {
                    if (this.m_isDefaultImage != value)
                    {
                        this.m_isDefaultImage = value;
                        this.RaisePropertyChanged("IsDefaultImage");
                        if (this.m_isDefaultImage)
                        {
                            this.m_setDefaultBildAufnahmeDelegate(this.Bild);
                        }
                    }
                }
            }
        }

        public AufnahmeAnhaengeViewModel(
            ViewItem<DocumentViewGroup<BefischungDocument>, IAufnahmeAnhaengeView> viewItem,
            ILocalizationService localizationService,
            IFileDialogService fileDialogService,
            IMessageService messageService,
            IShellService shellService,
            AufnahmeInfo aufnahme) : base(viewItem)
        {
            this.m_messageService = messageService;
            this.m_fileDialogService = fileDialogService;
            this.m_localizationService = localizationService;
            this.m_shellService = shellService;
            this.Aufnahme = aufnahme;
            this.Validation = new StreamValidatorAufnahme(new LocalizationProvider(localizationService));
            this.ViewCore.ValidationRuleProvider.ValidationTable = this.Validation;
            this.ViewCore.ValidationRuleProvider.CheckMode = viewItem.ViewGroupCore.DocumentCore
                .CheckMode;
            this.ViewCore.ValidationRuleProvider.CheckBefischungType = viewItem.ViewGroupCore
                .DocumentCore.BefischungType;
            this.m_itemList = new ObservableCollection<AufnahmeAnhangViewModel>();
            this.ItemList = new ReadOnlyObservableCollection<AufnahmeAnhangViewModel>(this.m_itemList);
            // Items are built images first, in BildOrderSet order, then PDFs; an image is marked
            // as default when it is the Aufnahme's current AnzeigeBild, and the first item, or
            // null for an empty list, is selected.
            foreach (var bildOrder in aufnahme.BildOrderSet)
            {
                this.m_itemList.Add(new AufnahmeImageAnhangViewModel(bildOrder.Bild,
                    aufnahme.AnzeigeBild == bildOrder.Bild, this.SetDefaultBildAufnahme));
            }

            foreach (var aufnahmeAnhang in aufnahme.AufnahmeAnhangSet)
            {
                this.m_itemList.Add(new AufnahmePdfAnhangViewModel(aufnahmeAnhang));
            }

            this.SelectedItem = this.m_itemList.FirstOrDefault();
            // Listens to the document so that changes to check mode and Befischung type reach the
            // validation rules.
            this.AddWeakEventListener(this.ViewItemCore.ViewGroupCore.Document, DocumentChanged);
        }

        public StreamValidatorAufnahme Validation { get; private set; }

        public ReadOnlyObservableCollection<AufnahmeAnhangViewModel> ItemList { get; private set; }

        public AufnahmeAnhangViewModel SelectedItem
        {
            get => this.m_selectedItem;
            set
            {
                if (this.m_selectedItem != value)
                {
                    this.m_selectedItem = value;
                    this.RaisePropertyChanged("SelectedItem");
                }
            }
        }

        public AufnahmeInfo Aufnahme { get; }

        /// <summary>
        /// Lets the user pick a PDF, rejects files over MAX_FILE_SIZE_I, reads the whole file into
        /// a new AufnahmeAnhang, adds it to both the entity set and the list, and selects it. A
        /// cancelled dialog returns before any busy indicator is shown.
        /// </summary>
        public void AddPdf()
        {
            var fileDialogResult = this.m_fileDialogService.ShowOpenFileDialog(null,
                this.m_localizationService.GetString(
                    "AufnahmeAnhaengeViewModel_Pdf_OpenFileDialogFilter"));

            Stream stream = null;
            if (!fileDialogResult.IsValid)
            {
                return;
            }

            using (new BusyIndicator(this.m_shellService))
            {
                this.m_shellService.BusyMessage =
                    this.m_localizationService.GetString("AufnahmeAnhaengeViewModel_AddingPdf");
                var aufnahmeAnhang = new AufnahmeAnhang();
                try
                {
                    stream = File.Open(fileDialogResult.FileName, FileMode.Open, FileAccess.Read);
                    // The returns inside try still run finally, so the stream is closed; the
                    // AufnahmeAnhang is added to the set only after its bytes are read, so a
                    // rejected or failed file leaves the Aufnahme unchanged.
                    if (stream.Length > MAX_FILE_SIZE_I)
                    {
                        this.m_messageService.ShowError(
                            this.m_localizationService.GetString(
                                "AufnahmeAnhaengeViewModel_Pdf_FileTooLarge"));

                        return;
                    }

                    aufnahmeAnhang.Filename = Path.GetFileName(fileDialogResult.FileName);
                    aufnahmeAnhang.Binary = ReadFully(stream);


                    this.Aufnahme.AufnahmeAnhangSet.Add(aufnahmeAnhang);
                }
                catch (Exception exception)
                {
                    this.m_messageService.ShowError(exception.Message);

                    return;
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }

                // Reached only on success, since every failure path returns inside the busy block.
                var pdfAnhang = new AufnahmePdfAnhangViewModel(aufnahmeAnhang);

                this.m_itemList.Add(pdfAnhang);
                this.SelectedItem = pdfAnhang;
            }
        }

        /// <summary>
        /// Acts only when the selection is a PDF item and the user confirms; it then removes the
        /// entity from the Aufnahme and the item from the list, and clears the selection.
        /// </summary>
        public void RemovePdf()
        {
            if (this.SelectedItem is not AufnahmePdfAnhangViewModel pdfAnhänge)
            {
                return;
            }

            if (!this.m_messageService.ShowYesNoQuestion(
                    this.m_localizationService.GetString(
                        "AufnahmeAnhaengeViewModel_Pdf_MessageDoRemove")))
            {
                return;
            }

            using (new BusyIndicator(this.m_shellService))
            {
                this.m_shellService.BusyMessage =
                    this.m_localizationService.GetString("AufnahmeAnhaengeViewModel_RemovingPdf");

                this.Aufnahme.AufnahmeAnhangSet.Remove(pdfAnhänge.AufnahmeAnhang);
                this.m_itemList.Remove(pdfAnhänge);
                this.SelectedItem = null;
            }
        }

        /// <summary>
        /// Adds a picked image: the new Bild gets the next id, is linked through a new
        /// AufnahmeBildOrder, and gets its data from ImageScaler with a 1024 x 768 target size; its
        /// date is the file's last write time unless EXIF data gives an original date.
        /// </summary>
        public void AddImage()
        {
            var fileDialogResult = this.m_fileDialogService.ShowOpenFileDialog(null,
                this.m_localizationService.GetString(
                    "AufnahmeAnhaengeViewModel_Picture_OpenFileDialogFilter"));

            if (!fileDialogResult.IsValid)
            {
                return;
            }

            using (new BusyIndicator(this.m_shellService))
            {
                this.m_shellService.BusyMessage =
                    this.m_localizationService.GetString("AufnahmeAnhaengeViewModel_AddingImage");

                var fileTime = File.GetLastWriteTime(fileDialogResult.FileName);

                // The next id is the highest IdBild in BildOrderSet plus one; DefaultIfEmpty
                // yields 0 when there are none, so the first image gets 1, and existing ids 3 and
                // 7 give 8.
                var bild = new Bild { IdBild = this.Aufnahme.BildOrderSet.Select(x => x.IdBild).DefaultIfEmpty().Max() + 1 };
                var bildOrder = new AufnahmeBildOrder
                {
                    Bild = bild
                };


                // The order is added before the file is read and is removed again in the catch
                // block, so a failed read leaves no empty Bild behind.
                this.Aufnahme.BildOrderSet.Add(bildOrder);

                Stream stream = null;
                try
                {
                    stream = File.Open(fileDialogResult.FileName, FileMode.Open, FileAccess.Read);

                    bild.Datum = fileTime;
                    bild.IdKategorie = 60;

                    var scaler = new ImageScaler(stream);

                    bild.BildDaten = scaler.ScaleToAndConvertToBytes(new Size(1024, 768));
                }
                catch (Exception exception)
                {
                    this.Aufnahme.BildOrderSet.Remove(bildOrder);
                    this.m_messageService.ShowError(exception.Message);

                    return;
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }

                // EXIF data is read from the file path after the stream is closed;
                // DateTimeOriginal, when present, replaces the write time set above.
                var imageMetaInfo = new ExifMetaInfo(new Uri(fileDialogResult.FileName));
                if (imageMetaInfo.DateTimeOriginal.HasValue)
                {
                    bild.Datum = imageMetaInfo.DateTimeOriginal;
                }

                var isDefaultImage = false;

                // An image added to an Aufnahme that has no display image becomes that display
                // image; the item is created already flagged, so the setter and its delegate are
                // not involved.
                if (this.Aufnahme.AnzeigeBild == null)
                {
                    isDefaultImage = true;
                    this.Aufnahme.AnzeigeBild = bild;
                }

                var bildViewItem = new AufnahmeImageAnhangViewModel
                    (bild, isDefaultImage, this.SetDefaultBildAufnahme);

                this.m_itemList.Add(bildViewItem);
                this.SelectedItem = bildViewItem;
            }
        }

        /// <summary>
        /// Removes the selected image's order for this Aufnahme; if that image was the display
        /// image, the first remaining ordered image, or none, takes its place.
        /// </summary>
        public void RemoveImage()
        {
            if (this.SelectedItem is not AufnahmeImageAnhangViewModel bildViewItem)
            {
                return;
            }

            if (!this.m_messageService.ShowYesNoQuestion(
                    this.m_localizationService.GetString(
                        "AufnahmeAnhaengeViewModel_Picture_MessageDoRemove")))
            {
                return;
            }

            using (new BusyIndicator(this.m_shellService))
            {
                this.m_shellService.BusyMessage =
                    this.m_localizationService.GetString("AufnahmeAnhaengeViewModel_RemovingImage");

                // Single throws unless exactly one of the Bild's orders belongs to this Aufnahme,
                // and the exception then propagates before the list is touched.
                this.Aufnahme.BildOrderSet.Remove(
                    bildViewItem.Bild.AufnahmenBilderOrderSet.Where(e =>
                            e.IdAufnahme == this.Aufnahme.IdAufnahme)
                        .Single());
                if (this.Aufnahme.AnzeigeBild != null && this.Aufnahme.AnzeigeBild == bildViewItem.Bild)
                {
                    this.Aufnahme.AnzeigeBild = this.Aufnahme.BildOrderSet.FirstOrDefault()?.Bild;
                    // The removed item is still in the list at this point, so it is excluded;
                    // setting IsDefaultImage on the new item also clears the old item's flag and
                    // reassigns AnzeigeBild through SetDefaultBildAufnahme.
                    var neuesAnzeigeBild = this.m_itemList.OfType<AufnahmeImageAnhangViewModel>()
                        .FirstOrDefault(b => b != bildViewItem && b.Bild == this.Aufnahme.AnzeigeBild);
                    if (neuesAnzeigeBild != null)
                    {
                        neuesAnzeigeBild.IsDefaultImage = true;
                    }
                }

                this.m_itemList.Remove(bildViewItem);
                this.SelectedItem = null;
            }
        }

        /// <summary>
        /// When either value changes, pushes the document's current check mode and Befischung type
        /// into the view's validation rule provider, then calls UpdateSources on the view.
        /// </summary>
        private void DocumentChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CheckMode" || e.PropertyName == "BefischungType")
            {
                if (this.Validation != null)
                {
                    this.ViewCore.ValidationRuleProvider.CheckMode = this.ViewItemCore.ViewGroupCore.DocumentCore
                        .CheckMode;
                    this.ViewCore.ValidationRuleProvider.CheckBefischungType = this.ViewItemCore.ViewGroupCore
                        .DocumentCore.BefischungType;
                    this.ViewCore.UpdateSources();
                }
            }
        }

        /// <summary>
        /// Clears the flag on every image item except the one for bild (setting false does not call
        /// back here), then makes bild the Aufnahme's AnzeigeBild.
        /// </summary>
        private void SetDefaultBildAufnahme(Bild bild)
        {
            foreach (var bildViewModel in this.m_itemList.OfType<AufnahmeImageAnhangViewModel>())
            {
                if (bildViewModel.Bild != bild)
                {
                    bildViewModel.IsDefaultImage = false;
                }
            }

            this.Aufnahme.AnzeigeBild = bild;
        }

        /// <summary>
        /// Copies the stream from its current position to the end in chunks of up to 16 KB until
        /// Read returns 0, then returns the collected bytes; for example, a 40 KB file can be read
        /// as 16, 16 and 8 KB.
        /// </summary>
        private static byte[] ReadFully(Stream input)
        {
            var buffer = new byte[16 * 1024];
            using var ms = new MemoryStream();
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                ms.Write(buffer, 0, read);
            }

            return ms.ToArray();
        }
    }
}
