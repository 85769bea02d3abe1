/*
 * Makes the functions of a native face-processing library callable from managed code through
 * P/Invoke, using the cdecl calling convention and passing every string as null-terminated UTF-8.
 * The class keeps no state of its own, so any detector, swapper, enhancer, mask or reference
 * settings that callers make persist only inside the native library. Nothing here enforces an
 * order among the init, setter, per-frame, directory, progress, cancel and cleanup calls; that
 * sequencing is left to callers and the native side. GetError is the only managed logic, turning
 * the native error pointer into readable text.
 */
using System;
using System.Runtime.InteropServices;

namespace WhisperUI
{
    public static class FaceFusionInterop
    {
        /// <summary>
        /// The runtime resolves this library name on the first call to any binding. If the library
        /// cannot be found, that call throws DllNotFoundException; loading the class does not.
        /// </summary>
        private const string DLL = "ixrevik-facefusion-inference.dll";

        /// <summary>
        /// Integer results from these bindings are passed back unchanged, and the wrapper never
        /// interprets them as success or failure.
        /// </summary>
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int facefusion_init(
            [MarshalAs(UnmanagedType.LPUTF8Str)] string model_dir);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void facefusion_shutdown();

        /// <summary>
        /// This returns a raw pointer rather than a string so that GetError can check for null
        /// before marshaling it.
        /// </summary>
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr facefusion_get_error();

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int face_swap(
            [MarshalAs(UnmanagedType.LPUTF8Str)] string source_image,
            [MarshalAs(UnmanagedType.LPUTF8Str)] string target_image,
            [MarshalAs(UnmanagedType.LPUTF8Str)] string output);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int face_blend(
            [MarshalAs(UnmanagedType.LPUTF8Str)] string source_image,
            [MarshalAs(UnmanagedType.LPUTF8Str)] string target_image,
            [MarshalAs(UnmanagedType.LPUTF8Str)] string output);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int face_enhance(
            [MarshalAs(UnmanagedType.LPUTF8Str)] string input_image,
            [MarshalAs(UnmanagedType.LPUTF8Str)] string output);

        /// <summary>
        /// The setters return void, so no failure status comes back to managed code from these
        /// calls.
        /// </summary>
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void facefusion_set_detector(
            [MarshalAs(UnmanagedType.LPUTF8Str)] string model_name);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void facefusion_set_swapper(
            [MarshalAs(UnmanagedType.LPUTF8Str)] string model_name);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void facefusion_set_enhancer(
            [MarshalAs(UnmanagedType.LPUTF8Str)] string model_name);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void facefusion_set_detector_score(
            float score);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void facefusion_set_enhancer_blend(
            float blend);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void facefusion_set_mask_blur(
            float blur);

        /// <summary>
        /// The four values are positional and must go in the order top, right, bottom, left.
        /// Swapping any two still compiles and is passed through unchecked.
        /// </summary>
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void facefusion_set_mask_padding(
            int top, int right, int bottom, int left);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int frame_colorize(
            [MarshalAs(UnmanagedType.LPUTF8Str)] string input_image,
            [MarshalAs(UnmanagedType.LPUTF8Str)] string output,
            float blend_percent);

        /// <summary>
        /// Scale and blend_percent reach the native side unchanged, with no range check on this
        /// side.
        /// </summary>
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int frame_upscale(
            [MarshalAs(UnmanagedType.LPUTF8Str)] string input_image,
            [MarshalAs(UnmanagedType.LPUTF8Str)] string output,
            int scale,
            float blend_percent);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int face_swap_video_init(
            [MarshalAs(UnmanagedType.LPUTF8Str)] string sourceImage);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int face_swap_video_frame(
            [MarshalAs(UnmanagedType.LPUTF8Str)] string frameIn,
            [MarshalAs(UnmanagedType.LPUTF8Str)] string frameOut);

        /// <summary>
        /// enhanceAfter is declared as an int, so a C# bool has to be converted by the caller, for
        /// example to 1 or 0.
        /// </summary>
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int face_swap_video_dir(
            [MarshalAs(UnmanagedType.LPUTF8Str)] string framesDir,
            [MarshalAs(UnmanagedType.LPUTF8Str)] string outDir,
            int enhanceAfter);

        /// <summary>
        /// Progress and total come from two separate calls. A caller turning them into a
        /// percentage, for example 30 of 120 giving 25%, must handle a total of zero.
        /// </summary>
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int face_swap_video_progress();

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int face_swap_video_total();

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void face_swap_video_cancel();

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void face_swap_video_cleanup();

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int face_swap_video_set_reference(
            [MarshalAs(UnmanagedType.LPUTF8Str)] string referenceImage,
            int facePosition);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void face_swap_video_set_reference_distance(float distance);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void face_swap_video_clear_reference();

        /// <summary>
        /// GetError falls back to "unknown error" both when the native pointer is null and when
        /// decoding yields null. In every other case it returns the UTF-8 text copied into a new
        /// managed string.
        /// </summary>
        public static string GetError()
        {
            IntPtr ptr = facefusion_get_error();
            if (ptr == IntPtr.Zero)
                return "unknown error";
            return Marshal.PtrToStringUTF8(ptr) ?? "unknown error";
        }
    }
}
