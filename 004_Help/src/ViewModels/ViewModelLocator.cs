namespace Help.ViewModels
{
    /// <summary>
    /// This class contains static references to all the view models in the
    /// application and provides an entry point for the bindings.
    /// </summary>
    public class ViewModelLocator
    {
        /// <summary>
        /// Initializes a new instance of the ViewModelLocator class.
        /// </summary>
        public ViewModelLocator()
        {
        }

        /// <summary>
        /// Every locator instance hands out the same shared HelpViewModel, so all views bound
        /// through the locator see one state.
        /// </summary>
        public HelpViewModel HelpViewModel
        {
            get { return HelpViewModel.Instance; }
        }
    }
}
