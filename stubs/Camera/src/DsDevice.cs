// Stand-in for DirectShowLib's DsDevice / FilterCategory (DirectShow device enumeration, Windows only).
// There is no DirectShow here: the video input category holds one virtual camera, whose frames the
// plug-in's camera control draws itself.
using System;
using System.Runtime.InteropServices.ComTypes;

namespace DirectShowLib
{
    /// <summary>
    /// DirectShow filter categories
    /// </summary>
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    /// <summary>
    /// A DirectShow device: its friendly name and moniker
    /// </summary>
    public class DsDevice : IDisposable
    {
        public DsDevice(IMoniker mon, string name)
        {
            Mon = mon;
            Name = name;
        }

        public IMoniker Mon { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// Devices of a category: VideoInputDevice has the one virtual camera, other categories none
        /// </summary>
        public static DsDevice[] GetDevicesOfCat(Guid filterCategory)
        {
            if (filterCategory != FilterCategory.VideoInputDevice)
            {
                return new DsDevice[0];
            }
            return new[] { new DsDevice(new DeviceMoniker(VirtualCameraName), VirtualCameraName) };
        }

        /// <summary>
        /// Friendly name of the virtual camera
        /// </summary>
        public const string VirtualCameraName = "Virtual Camera";

        public void Dispose()
        {
            Mon = null;
        }
    }

    /// <summary>
    /// Moniker of a device: only its display name is known
    /// </summary>
    internal class DeviceMoniker : IMoniker
    {
        private readonly string _name;

        public DeviceMoniker(string name)
        {
            _name = name;
        }

        public void GetDisplayName(IBindCtx pbc, IMoniker pmkToLeft, out string ppszDisplayName) { ppszDisplayName = @"@device:pnp:\\" + _name; }
        public void GetClassID(out Guid pClassID) { pClassID = Guid.Empty; }
        public int IsDirty() { return 1; }
        public void Load(IStream pStm) { throw new NotSupportedException(); }
        public void Save(IStream pStm, bool fClearDirty) { throw new NotSupportedException(); }
        public void GetSizeMax(out long pcbSize) { throw new NotSupportedException(); }
        public void BindToObject(IBindCtx pbc, IMoniker pmkToLeft, ref Guid riidResult, out object ppvResult) { throw new NotSupportedException(); }
        public void BindToStorage(IBindCtx pbc, IMoniker pmkToLeft, ref Guid riid, out object ppvObj) { throw new NotSupportedException(); }
        public void Reduce(IBindCtx pbc, int dwReduceHowFar, ref IMoniker ppmkToLeft, out IMoniker ppmkReduced) { throw new NotSupportedException(); }
        public void ComposeWith(IMoniker pmkRight, bool fOnlyIfNotGeneric, out IMoniker ppmkComposite) { throw new NotSupportedException(); }
        public void Enum(bool fForward, out IEnumMoniker ppenumMoniker) { ppenumMoniker = null; }
        public int IsEqual(IMoniker pmkOtherMoniker) { return ReferenceEquals(this, pmkOtherMoniker) ? 0 : 1; }
        public void Hash(out int pdwHash) { pdwHash = _name.GetHashCode(); }
        public int IsRunning(IBindCtx pbc, IMoniker pmkToLeft, IMoniker pmkNewlyRunning) { return 1; }
        public void GetTimeOfLastChange(IBindCtx pbc, IMoniker pmkToLeft, out FILETIME pFileTime) { throw new NotSupportedException(); }
        public void Inverse(out IMoniker ppmk) { throw new NotSupportedException(); }
        public void CommonPrefixWith(IMoniker pmkOther, out IMoniker ppmkPrefix) { throw new NotSupportedException(); }
        public void RelativePathTo(IMoniker pmkOther, out IMoniker ppmkRelPath) { throw new NotSupportedException(); }
        public void ParseDisplayName(IBindCtx pbc, IMoniker pmkToLeft, string pszDisplayName, out int pchEaten, out IMoniker ppmkOut) { throw new NotSupportedException(); }
        public int IsSystemMoniker(out int pdwMksys) { pdwMksys = 0; return 1; }
    }
}
