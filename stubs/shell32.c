/*
 * Stand-in for the Windows shell32.dll, which Mono cannot load. Only ExtractIcon is called
 * (every window asks it for the program's icon); it answers with a blank 16x16 libgdiplus
 * bitmap, the handle type that Mono's Icon.FromHandle takes.
 */
#include <dlfcn.h>
#include <stddef.h>

typedef int (*create_bitmap_fn)(int width, int height, int stride, int format, void *scan0, void **bitmap);

#define PIXEL_FORMAT_32BPP_ARGB 0x26200A

void *ExtractIcon(int instance, const char *file, int index)
{
    static create_bitmap_fn create_bitmap;
    void *bitmap = NULL;
    (void)instance; (void)file; (void)index;
    if (create_bitmap == NULL) {
        void *gdiplus = dlopen("libgdiplus.so.0", RTLD_NOW);
        if (gdiplus == NULL)
            gdiplus = dlopen("libgdiplus.so", RTLD_NOW);
        if (gdiplus == NULL)
            return NULL;
        create_bitmap = (create_bitmap_fn)dlsym(gdiplus, "GdipCreateBitmapFromScan0");
        if (create_bitmap == NULL)
            return NULL;
    }
    create_bitmap(16, 16, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, &bitmap);
    return bitmap;
}
