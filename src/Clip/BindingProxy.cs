using System.Windows;

namespace AlarmConfiguration.Clip
{
    /// <summary>
    /// A Freezable picks up the DataContext when placed in resources, which lets elements outside
    /// the visual tree, such as DataGrid columns, bind through Data.
    /// </summary>
    public class BindingProxy : Freezable
    {
        #region Overrides of Freezable

        /// <summary>
        /// Freezable cloning requires each derived type to return a new instance of itself here.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        #endregion

        public object Data
        {
            get { return GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Data.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy));
    }
}
