// Stand-in for the EDR shell's base of a form's tab view model (BelneLia.EDR.Infrastructure.FormTabViewModelBase).
#region Using directives
using System.ComponentModel;
using ATVInterfacesVB;
using Unity;
#endregion

namespace BelneLia.EDR.Infrastructure
{
    public abstract class FormTabViewModelBase : INotifyPropertyChanged
    {
        protected FormTabViewModelBase(IUnityContainer unityContainer)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string TabCaptionDefault { get; set; }

        public IATVApp App { get; set; }

        public abstract void InitViewModel(IATVApp pApp);

        public virtual void LoadLanguage(IATVApp pApp)
        {
        }

        protected void Notify(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
