namespace LandeRel
{
    /// <summary>
    /// The one view model of each controller type, shared by its pages and the link.
    /// </summary>
    public static class ViewModelLocator
    {
        public static MainViewModel MainViewModel { get; } = new MainViewModel();
        public static MainViewModelTSX MainViewModelTSX { get; } = new MainViewModelTSX();
    }
}
