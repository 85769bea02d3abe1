/*
 * Stand-in for the native face inference engine ixrevik-facefusion-inference.dll, which no registry
 * serves. It exports only the calls that src/FaceFusionInterop.cs makes (cdecl, UTF-8 paths), checks
 * their inputs as the engine does, and writes each output as a byte copy of the photo or frame it
 * works on: it does no face or pixel work.
 */
#define _DEFAULT_SOURCE
#include <dirent.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

static char last_error[4096];
static volatile int cancel_requested, frames_done, frames_total;

static int fail(const char *format, ...)
{
    va_list args;
    va_start(args, format);
    vsnprintf(last_error, sizeof last_error, format, args);
    va_end(args);
    return -1;
}

/* Reads a whole file that is readable and not empty; NULL otherwise. */
static char *read_all(const char *path, long *size)
{
    FILE *f = path ? fopen(path, "rb") : NULL;
    char *data = NULL;
    if (!f) return NULL;
    if (fseek(f, 0, SEEK_END) == 0 && (*size = ftell(f)) > 0 && fseek(f, 0, SEEK_SET) == 0
        && (data = malloc(*size)) && fread(data, 1, *size, f) != (size_t)*size) {
        free(data);
        data = NULL;
    }
    fclose(f);
    return data;
}

static int check_readable(const char *path)
{
    long size;
    char *data = read_all(path, &size);
    if (!data) return fail("cannot read image: %s", path ? path : "(null)");
    free(data);
    return 0;
}

/* Copies input to output; the two may be the same path. */
static int copy_file(const char *input, const char *output)
{
    long size;
    char *data = read_all(input, &size);
    FILE *f;
    size_t written;
    if (!data) return fail("cannot read image: %s", input ? input : "(null)");
    f = output ? fopen(output, "wb") : NULL;
    written = f ? fwrite(data, 1, size, f) : 0;
    free(data);
    if (!f || fclose(f) != 0 || written != (size_t)size)
        return fail("cannot write image: %s", output ? output : "(null)");
    return 0;
}

int facefusion_init(const char *model_dir)
{
    struct stat st;
    if (!model_dir || stat(model_dir, &st) != 0 || !S_ISDIR(st.st_mode))
        return fail("model directory not found: %s", model_dir ? model_dir : "(null)");
    return 0;
}

const char *facefusion_get_error(void) { return last_error; }

int face_swap(const char *source_image, const char *target_image, const char *output)
{
    return check_readable(source_image) ? -1 : copy_file(target_image, output);
}

int face_blend(const char *source_image, const char *target_image, const char *output)
{
    return check_readable(source_image) ? -1 : copy_file(target_image, output);
}

int face_enhance(const char *input_image, const char *output) { return copy_file(input_image, output); }

int frame_colorize(const char *input_image, const char *output, float blend_percent)
{
    return copy_file(input_image, output);
}

int frame_upscale(const char *input_image, const char *output, int scale, float blend_percent)
{
    return copy_file(input_image, output);
}

int face_swap_video_init(const char *source_image)
{
    cancel_requested = 0;
    frames_done = frames_total = 0;
    return check_readable(source_image);
}

int face_swap_video_set_reference(const char *reference_image, int face_position)
{
    return check_readable(reference_image);
}

void face_swap_video_clear_reference(void) {}

static int is_png(const struct dirent *entry)
{
    size_t n = strlen(entry->d_name);
    return n > 4 && strcmp(entry->d_name + n - 4, ".png") == 0;
}

/* Copies every .png of frames_dir, in name order, to out_dir; 1 when cancelled during the run. */
int face_swap_video_dir(const char *frames_dir, const char *out_dir, int enhance_after)
{
    struct dirent **frames;
    char in_path[4096], out_path[4096];
    int count = frames_dir ? scandir(frames_dir, &frames, is_png, alphasort) : -1, rc = 0;
    if (count < 0) return fail("cannot read folder: %s", frames_dir ? frames_dir : "(null)");
    frames_total = count;
    for (int i = 0; i < count; i++) {
        if (rc == 0 && cancel_requested) rc = 1;
        if (rc == 0) {
            snprintf(in_path, sizeof in_path, "%s/%s", frames_dir, frames[i]->d_name);
            snprintf(out_path, sizeof out_path, "%s/%s", out_dir, frames[i]->d_name);
            rc = copy_file(in_path, out_path);
            usleep(50000); /* stands in for the inference time of one frame */
            if (rc == 0) frames_done = i + 1;
        }
        free(frames[i]);
    }
    free(frames);
    return rc;
}

int face_swap_video_progress(void) { return frames_done; }

int face_swap_video_total(void) { return frames_total; }

void face_swap_video_cancel(void) { cancel_requested = 1; }

void face_swap_video_cleanup(void) { frames_done = frames_total = 0; }
