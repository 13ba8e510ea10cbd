/*
 * Builds one image list of device and folder icons and exposes the position of each icon in it as
 * an integer property. InitializeIcons takes device images from the platform's image list and
 * builds disabled, online, offline and HTTPS variants by stamping an overlay onto a 16x16 copy
 * through MergeImagesWithTransparency. It adds every image under a text key, then calls
 * PopulateGlobalTagsIconIndex to look each key up and fill the index properties. Those properties
 * read 0 until InitializeIcons has run, so it must be called before any index is used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VideoOS.Platform.UI;

namespace ManagementToolbox.Constants
{
    public static class Icons
    {
        /// <summary>
        /// After InitializeIcons this is the same ImageList object as the platform's
        /// Util.ImageList, so the images added below also land in that list; before then it is
        /// null.
        /// </summary>
        public static ImageList ImageListAppIcons;

        /// <summary>
        /// These strings are the keys each icon is added under and later looked up by; the Add call
        /// and the IndexOfKey call for one icon must use the same field, or the index comes back
        /// -1.
        /// </summary>
        private static string txtDeviceGroupNewFolder = "New Folder";
        private static string txtDeviceGroupEditFolder = "Edit Folder";
        private static string txtHardwareEnabled = "Hardware Enabled";
        private static string txtHardwareDisabled = "Hardware Disabled";
        private static string txtHardwareEnabledHttps = "Hardware Enabled HTTPS";
        private static string txtHardwareDisabledHttps = "Hardware Disabled HTTPS";
        private static string txtCameraEnabled = "Camera Enabled";
        private static string txtCameraDisabled = "Camera Disabled";
        private static string txtCameraOnline = "Camera Online";
        private static string txtCameraOffline = "Camera Offline";
        private static string txtMetaDataEnabled = "Metadata Enabled";
        private static string txtMetaDataDisabled = "Metadata Disabled";
        private static string txtInputEnabled = "Input Enabled";
        private static string txtInputDisabled = "Input Disabled";
        private static string txtOutputEnabled = "Output Enabled";
        private static string txtOutputDisabled = "Output Disabled";
        private static string txtAudioInputEnabled = "Audio Input Enabled";
        private static string txtAudioInputDisabled = "Audio Input Disabled";
        private static string txtAudioOutputEnabled = "Audio Output Enabled";
        private static string txtAudioOutputDisabled = "Audio Output Disabled";

        /// <summary>
        /// Each index defaults to 0, a valid but unrelated slot, until PopulateGlobalTagsIconIndex
        /// assigns it.
        /// </summary>
        public static int DeviceGroupNewFolder { get; set; }
        public static int DeviceGroupEditFolder { get; set; }
        public static int HardwareEnabled { get; set; }
        public static int HardwareDisabled { get; set; }
        public static int HardwareEnabledHttps { get; set; }
        public static int HardwareDisabledHttps { get; set; }
        public static int CameraEnabled { get; set; }
        public static int CameraDisabled { get; set; }
        public static int CameraOnline { get; set; }
        public static int CameraOffline { get; set; }
        public static int MetaDataEnabled { get; set; }
        public static int MetaDataDisabled { get; set; }
        public static int InputEnabled { get; set; }
        public static int InputDisabled { get; set; }
        public static int OutputEnabled { get; set; }
        public static int OutputDisabled { get; set; }
        public static int AudioInputEnabled { get; set; }
        public static int AudioInputDisabled { get; set; }
        public static int AudioOutputEnabled { get; set; }
        public static int AudioOutputDisabled { get; set; }

        /// <summary>
        /// imageListIcons must hold at least three images: positions 0 and 1 become the two folder
        /// icons, and position 2 is the overlay stamped on hardware icons for the HTTPS variants.
        /// Calling this again adds every keyed image a second time.
        /// </summary>
        public static void InitializeIcons(ImageList imageListIcons)
        {
            Image iconCamera = VideoOS.Platform.UI.Util.ImageList.Images[VideoOS.Platform.UI.Util.CameraIconIx];
            Image iconHardware = VideoOS.Platform.UI.Util.ImageList.Images[VideoOS.Platform.UI.Util.HardwareIx];
            Image iconMetaData = VideoOS.Platform.UI.Util.ImageList.Images[VideoOS.Platform.UI.Util.MetadataIx];
            Image iconInput = VideoOS.Platform.UI.Util.ImageList.Images[VideoOS.Platform.UI.Util.InputIconIx];
            Image iconOutput = VideoOS.Platform.UI.Util.ImageList.Images[VideoOS.Platform.UI.Util.OutputIconIx];
            Image iconMicrophone = VideoOS.Platform.UI.Util.ImageList.Images[VideoOS.Platform.UI.Util.MicrophoneIconIx];
            Image iconSpeaker = VideoOS.Platform.UI.Util.ImageList.Images[VideoOS.Platform.UI.Util.SpeakerIconIx];

            // New images go after whatever the platform list already holds, so the indices found
            // later are offsets past the platform's own images.
            ImageListAppIcons = VideoOS.Platform.UI.Util.ImageList;

            //Add local Icons
            ImageListAppIcons.Images.Add(txtDeviceGroupNewFolder, imageListIcons.Images[0]);
            ImageListAppIcons.Images.Add(txtDeviceGroupEditFolder, imageListIcons.Images[1]);

            // Kept in a variable because the disabled HTTPS icon is built on top of it, so that
            // icon carries both the disabled and the secure overlay.
            Image iconHardwareDisabled = MergeImagesWithTransparency(iconHardware, VideoOS.Platform.UI.Util.DisabledOverlay);
            ImageListAppIcons.Images.Add(txtHardwareEnabled, iconHardware);
            ImageListAppIcons.Images.Add(txtHardwareDisabled, iconHardwareDisabled);

            ImageListAppIcons.Images.Add(txtCameraEnabled, iconCamera);
            ImageListAppIcons.Images.Add(txtCameraDisabled, MergeImagesWithTransparency(iconCamera, VideoOS.Platform.UI.Util.DisabledOverlay));
            Image iconCameraActive = MergeImagesWithTransparency(iconCamera, VideoOS.Platform.UI.Util.ActiveOverlay);
            ImageListAppIcons.Images.Add(txtCameraOnline, iconCameraActive);
            ImageListAppIcons.Images.Add(txtCameraOffline, MergeImagesWithTransparency(iconCamera, VideoOS.Platform.UI.Util.AttentionOverlay));

            ImageListAppIcons.Images.Add(txtMetaDataEnabled, iconMetaData);
            ImageListAppIcons.Images.Add(txtMetaDataDisabled, MergeImagesWithTransparency(iconMetaData, VideoOS.Platform.UI.Util.DisabledOverlay));

            ImageListAppIcons.Images.Add(txtInputEnabled, iconInput);
            ImageListAppIcons.Images.Add(txtInputDisabled, MergeImagesWithTransparency(iconInput, VideoOS.Platform.UI.Util.DisabledOverlay));

            ImageListAppIcons.Images.Add(txtOutputEnabled, iconOutput);
            ImageListAppIcons.Images.Add(txtOutputDisabled, MergeImagesWithTransparency(iconOutput, VideoOS.Platform.UI.Util.DisabledOverlay));

            ImageListAppIcons.Images.Add(txtAudioInputEnabled, iconMicrophone);
            ImageListAppIcons.Images.Add(txtAudioInputDisabled, MergeImagesWithTransparency(iconMicrophone, VideoOS.Platform.UI.Util.DisabledOverlay));

            ImageListAppIcons.Images.Add(txtAudioOutputEnabled, iconSpeaker);
            ImageListAppIcons.Images.Add(txtAudioOutputDisabled, MergeImagesWithTransparency(iconSpeaker, VideoOS.Platform.UI.Util.DisabledOverlay));

            // Copied into a Bitmap because MergeImagesWithTransparency takes its overlay as a
            // Bitmap; this one copy serves both HTTPS icons.
            Bitmap iconSecure = new Bitmap(imageListIcons.Images[2]);
            ImageListAppIcons.Images.Add(txtHardwareEnabledHttps, MergeImagesWithTransparency(iconHardware, iconSecure));
            ImageListAppIcons.Images.Add(txtHardwareDisabledHttps, MergeImagesWithTransparency(iconHardwareDisabled, iconSecure));

            // Runs after all the Add calls so that every key exists when its index is looked up.
            PopulateGlobalTagsIconIndex();
        }

        /// <summary>
        /// IndexOfKey matches keys without regard to case and returns the first match, so if a key
        /// was already in the list, as after a second InitializeIcons call, the index points at the
        /// earlier image; a missing key gives -1.
        /// </summary>
        private static void PopulateGlobalTagsIconIndex()
        {
            DeviceGroupNewFolder = ImageListAppIcons.Images.IndexOfKey(txtDeviceGroupNewFolder);
            DeviceGroupEditFolder = ImageListAppIcons.Images.IndexOfKey(txtDeviceGroupEditFolder);
            HardwareEnabled = ImageListAppIcons.Images.IndexOfKey(txtHardwareEnabled);
            HardwareDisabled = ImageListAppIcons.Images.IndexOfKey(txtHardwareDisabled);
            CameraEnabled = ImageListAppIcons.Images.IndexOfKey(txtCameraEnabled);
            CameraDisabled = ImageListAppIcons.Images.IndexOfKey(txtCameraDisabled);
            CameraOnline = ImageListAppIcons.Images.IndexOfKey(txtCameraOnline);
            CameraOffline = ImageListAppIcons.Images.IndexOfKey(txtCameraOffline);
            MetaDataEnabled = ImageListAppIcons.Images.IndexOfKey(txtMetaDataEnabled);
            MetaDataDisabled = ImageListAppIcons.Images.IndexOfKey(txtMetaDataDisabled);
            InputEnabled = ImageListAppIcons.Images.IndexOfKey(txtInputEnabled);
            InputDisabled = ImageListAppIcons.Images.IndexOfKey(txtInputDisabled);
            OutputEnabled = ImageListAppIcons.Images.IndexOfKey(txtOutputEnabled);
            OutputDisabled = ImageListAppIcons.Images.IndexOfKey(txtOutputDisabled);
            AudioInputEnabled = ImageListAppIcons.Images.IndexOfKey(txtAudioInputEnabled);
            AudioInputDisabled = ImageListAppIcons.Images.IndexOfKey(txtAudioInputDisabled);
            AudioOutputEnabled = ImageListAppIcons.Images.IndexOfKey(txtAudioOutputEnabled);
            AudioOutputDisabled = ImageListAppIcons.Images.IndexOfKey(txtAudioOutputDisabled);
            HardwareEnabledHttps = ImageListAppIcons.Images.IndexOfKey(txtHardwareEnabledHttps);
            HardwareDisabledHttps = ImageListAppIcons.Images.IndexOfKey(txtHardwareDisabledHttps);
        }

        /// <summary>
        /// Returns a new 16x16 bitmap: image1 is scaled into it and image2 is drawn over it from
        /// the top-left corner. image1 is left as it was, but image2 is changed in place and keeps
        /// its white pixels transparent after the call.
        /// </summary>
        private static Image MergeImagesWithTransparency(Image image1, Bitmap image2)
        {
            Bitmap combinedPicture = new Bitmap(image1, 16, 16);
            Graphics graphics = Graphics.FromImage(combinedPicture);

            //Make white transparent
            image2.MakeTransparent(Color.White);

            //Double image
            graphics.DrawImage(image2, 0, 0);

            // Cleaning up
            graphics.Dispose();

            return combinedPicture;
        }
    }
}
