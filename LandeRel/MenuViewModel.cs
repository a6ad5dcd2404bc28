/*
 * Holds the image, text and detail for one menu entry, raising change notifications through
 * ViewModelBase so bound views update.
 */
namespace LandeRel
{
    public class MenuViewModel : ViewModelBase
    {
        #region Fields

        string imageFilename;
        string menuText;
        string menuDetail;

        #endregion
        #region Public Properties

        public string ImageFilename
        {
            get { return imageFilename; }
            // SetProperty stores the value through ref, and the two properties below use the same
            // pattern.
            set { SetProperty(ref imageFilename, value); }
        }

        public string MenuText
        {
            get { return menuText; }
            set { SetProperty(ref menuText, value); }
        }

        public string MenuDetail
        {
            get { return menuDetail; }
            set { SetProperty(ref menuDetail, value); }
        }

        #endregion
    }
}
