/*
 * Builds preconfigured Windows Forms open and save dialogs for the application's document, test,
 * image and import file types. Each static method creates a new dialog and sets its filter list,
 * starting filter, title and directory behaviour. It returns the dialog without showing it, so the
 * caller shows it, reads the chosen path and owns its disposal. The methods share no state and can
 * be called in any order.
 */
using System.Windows.Forms;

namespace TspApplication.Dialogs
{
    static class FileDialogFactory
    {
        public static OpenFileDialog CreateOpenAnyDocumentDialog()
        {
            OpenFileDialog openFile = new OpenFileDialog();

            // The filter is one string of description|pattern pairs joined by '|', and a pattern
            // may hold several globs separated by ';'. The first entry therefore matches all four
            // extensions at once; dropping or adding a single '|' would pair every later
            // description with the wrong pattern.
            openFile.Filter = "All Compatible File Types (*.tspx;*.MapXml;*.TourXml;*.txt)|*.tspx;*.MapXml;*.TourXml;*.txt" +
                              "|Tsp Documents (*.tspx)|*.tspx" +
                              "|XML Map (*.MapXml)|*.MapXml" +
                              "|XML Tour (*.TourXml)|*.TourXml" +
                              "|Test File (*.txt)|*.txt" +
                              "|All Files (*.*)|*.*";
            // FilterIndex counts from 1, so this preselects the combined first entry rather than a
            // single file type.
            openFile.FilterIndex = 1;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so the user's browsing does not change how relative paths resolve elsewhere.
            openFile.RestoreDirectory = true;
            openFile.Title = "Open File";
            // With single selection the result is read from FileName, not FileNames.
            openFile.Multiselect = false;

            return openFile;
        }


        public static OpenFileDialog CreateOpenTspDocumentDialog()
        {
            OpenFileDialog openFile = new OpenFileDialog();

            // Same entries as the any-document filter minus the .txt ones, so test files are
            // hidden unless the user switches to All Files.
            openFile.Filter = "All Compatible File Types (*.tspx;*.MapXml;*.TourXml)|*.tspx;*.MapXml;*.TourXml" +
                              "|Tsp Documents (*.tspx)|*.tspx" +
                              "|XML Map (*.MapXml)|*.MapXml" +
                              "|XML Tour (*.TourXml)|*.TourXml" +
                              "|All Files (*.*)|*.*";
            openFile.FilterIndex = 1;
            openFile.RestoreDirectory = true;
            openFile.Title = "Open TSP Document";
            openFile.Multiselect = false;

            return openFile;
        }


        public static OpenFileDialog CreateOpenImageDialog()
        {
            OpenFileDialog openFile = new OpenFileDialog();

            // The description shows only *.jpg, but the pattern also matches *.jpeg, so both
            // spellings appear under the combined entry.
            openFile.Filter = "All Compatible File Types (*.bmp;*.gif;*.jpg;*.png)|*.bmp;*.gif;*.jpg;*.jpeg;*.png" +
                              "|Bitmap (*.bmp)|*.bmp" +
                              "|Gif (*.gif)|*.gif" +
                              "|Jpeg (*.jpg;*.jpeg)|*.jpg;*.jpeg" +
                              "|PNG (*.png)|*.png" +
                              "|All Files (*.*)|*.*";
            openFile.FilterIndex = 1;
            openFile.RestoreDirectory = true;
            openFile.Title = "Open TSP Document";
            openFile.Multiselect = false;

            return openFile;
        }


        public static OpenFileDialog CreateOpenTestDocumentDialog()
        {
            OpenFileDialog openFile = new OpenFileDialog();

            // Test files are plain .txt, so the .txt entry is listed first and preselected.
            openFile.Filter = "Test File (*.txt)|*.txt" +
                              "|All Files (*.*)|*.*";
            openFile.FilterIndex = 1;
            openFile.RestoreDirectory = true;
            openFile.Title = "Open TSP Document";
            openFile.Multiselect = false;

            return openFile;
        }


        public static SaveFileDialog CreateSaveTspDocumentDialog()
        {
            SaveFileDialog saveFile = new SaveFileDialog();

            // Only two entries: FilterIndex 1 selects the combined .tspx/.MapXml entry, and 2
            // shows every file.
            saveFile.Filter = "All Compatible File Types (*.tspx;*.MapXml)|*.tspx;*.MapXml" +
                              "|All Files (*.*)|*.*";
            saveFile.FilterIndex = 1;
            saveFile.RestoreDirectory = true;
            saveFile.Title = "Save TSP Document As";

            return saveFile;
        }


        public static SaveFileDialog CreateSaveTestDocumentDialog()
        {
            SaveFileDialog saveFile = new SaveFileDialog();

            saveFile.Filter = "Test File (*.txt)|*.txt" +
                              "|All Files (*.*)|*.*";
            saveFile.FilterIndex = 1;
            saveFile.RestoreDirectory = true;
            saveFile.Title = "Save Test Document As";

            return saveFile;
        }

        public static OpenFileDialog CreateImportIntoTspDocumentDialog()
        {
            OpenFileDialog openFile = new OpenFileDialog();

            // Unlike the other open dialogs, this one has no All Files entry, so only .tsp and
            // .tour files are listed.
            openFile.Filter = "Importable Files (*.tsp;*.tour;)|*.tsp;*.tour" +
                              "|TSPLIB Problem (*.tsp)|*.tsp" +
                              "|TSPLIB Tour (*.tour)|*.tour";
            openFile.FilterIndex = 1;
            openFile.RestoreDirectory = true;
            openFile.Title = "Import File";
            openFile.Multiselect = false;

            return openFile;
        }
    }
}
