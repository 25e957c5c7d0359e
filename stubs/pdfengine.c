/*
 * Stand-in for the native PDF conversion engine behind ConvertDLL (pdfengine.dll), which is not
 * available here. The PDF work is handed on to poppler (open, password, page count, text,
 * rendering with cairo); gdk-pixbuf writes bmp/jpeg/tiff images and zlib gives the CRCs of the
 * EPUB container. It reads ConverterUIOption exactly as ConverterStructs.cs lays it out.
 * Output of an unregistered run (isRegister == 0) is marked as trial output.
 */
#include <poppler.h>
#include <cairo.h>
#include <gdk-pixbuf/gdk-pixbuf.h>
#include <zlib.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>

enum { PDF_NORMAL = 0, PDF_PASSWORD = 1, PDF_REPAIRERROR = 2, PDF_OTHERERROR = 3 };
enum { TYPE_WORD = 1, TYPE_TEXT = 2, TYPE_IMAGE = 3, TYPE_HTML = 4, TYPE_EPUB = 5 };
enum { OK = 0, ERR_OPEN = 1, ERR_PAGES = 2, ERR_WRITE = 3, ERR_TYPE = 4, ERR_STOPPED = 5 };

typedef struct {
    char inputFile[1024];
    char selectedPage[128];
    char ownerPassword[33];
    char userPassword[33];
    char outputFile[1024];
    int epubType;
    int textColor;
    int backgroundColor;
    int isIgnoreImages;
    int isIgnoreHyperlinks;
    int isRegister;
    char imageName[64];
    int imageWidth;
    int imageHeight;
    int imageType;
} ConverterUIOption;

typedef struct {
    void *wHandle;
    void *temp;
} ConverterHandle;

static const char *TRIAL_MARK = "Unregistered trial version: converted by PDF Converter (trial).";
static volatile int stop_converter;
static ConverterHandle converter_handle;

/* The program passes Windows paths; turn every backslash into a slash. */
static char *unix_path(const char *path)
{
    char *p = g_strdup(path), *c;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static PopplerDocument *open_document(const char *path, const char *owner, const char *user, GError **error)
{
    char *file = unix_path(path);
    char *absolute = g_canonicalize_filename(file, NULL);
    char *uri = g_filename_to_uri(absolute, NULL, error);
    PopplerDocument *doc = NULL;
    if (uri != NULL) {
        const char *password = (user != NULL && *user) ? user : owner;
        doc = poppler_document_new_from_file(uri, (password != NULL && *password) ? password : NULL, error);
    }
    g_free(uri);
    g_free(absolute);
    g_free(file);
    return doc;
}

int CheckPDFFile(const char *path)
{
    GError *error = NULL;
    PopplerDocument *doc = open_document(path, NULL, NULL, &error);
    if (doc != NULL) {
        g_object_unref(doc);
        return PDF_NORMAL;
    }
    int result = (error != NULL && error->domain == POPPLER_ERROR && error->code == POPPLER_ERROR_ENCRYPTED)
        ? PDF_PASSWORD : PDF_OTHERERROR;
    g_clear_error(&error);
    return result;
}

int GetPDFPagesNum(const char *path, const char *owner, const char *user)
{
    PopplerDocument *doc = open_document(path, owner, user, NULL);
    if (doc == NULL)
        return 0;
    int pages = poppler_document_get_n_pages(doc);
    g_object_unref(doc);
    return pages;
}

/* 0 when the password opens the file, 4 when it is wrong, 3 when the file can't be read. */
int CheckEncryption(const char *path, const char *owner, const char *user)
{
    GError *error = NULL;
    PopplerDocument *doc = open_document(path, owner, user, &error);
    if (doc != NULL) {
        g_object_unref(doc);
        return 0;
    }
    int result = (error != NULL && error->domain == POPPLER_ERROR && error->code == POPPLER_ERROR_ENCRYPTED) ? 4 : 3;
    g_clear_error(&error);
    return result;
}

void SetConverterHandle(ConverterHandle *handle)
{
    if (handle != NULL)
        converter_handle = *handle;
}

void SetStopConverter(int isStop)
{
    stop_converter = isStop;
}

/* Parses "All", "2" or "1,3-4" into pages[] (0-based); returns the count, or -1 when invalid. */
static int parse_pages(const char *text, int total, int *pages)
{
    int count = 0;
    if (g_ascii_strcasecmp(text, "All") == 0 || *text == '\0') {
        for (int i = 0; i < total; i++)
            pages[count++] = i;
        return count;
    }
    char **parts = g_strsplit(text, ",", -1);
    for (char **part = parts; *part != NULL; part++) {
        char *end;
        long first = strtol(*part, &end, 10), last = first;
        if (end == *part) {
            count = -1;
            break;
        }
        if (*end == '-') {
            char *start = end + 1;
            last = strtol(start, &end, 10);
            if (end == start)
                last = -1;
        }
        while (isspace((unsigned char)*end))
            end++;
        if (*end != '\0' || first < 1 || last < first || last > total) {
            count = -1;
            break;
        }
        for (long p = first; p <= last && count < total; p++)
            pages[count++] = (int)p - 1;
    }
    g_strfreev(parts);
    return count;
}

static void append_escaped_html(GString *out, const char *text)
{
    char *escaped = g_markup_escape_text(text, -1);
    g_string_append(out, escaped);
    g_free(escaped);
}

static void append_paragraphs(GString *out, const char *text)
{
    char **lines = g_strsplit(text, "\n", -1);
    for (char **line = lines; *line != NULL; line++) {
        if (**line == '\0')
            continue;
        g_string_append(out, "<p>");
        append_escaped_html(out, *line);
        g_string_append(out, "</p>\n");
    }
    g_strfreev(lines);
}

static void append_rtf(GString *out, const char *text)
{
    for (const char *c = text; *c; c = g_utf8_next_char(c)) {
        gunichar ch = g_utf8_get_char(c);
        if (ch == '\\' || ch == '{' || ch == '}')
            g_string_append_printf(out, "\\%c", (char)ch);
        else if (ch == '\n')
            g_string_append(out, "\\par\n");
        else if (ch < 0x80)
            g_string_append_c(out, (char)ch);
        else
            g_string_append_printf(out, "\\u%d?", ch < 0x8000 ? (int)ch : (int)ch - 0x10000);
    }
}

/* Renders a page on white, scaled to width x height (0 keeps 1.5 times the page size). */
static cairo_surface_t *render_page(PopplerPage *page, int width, int height, int trial)
{
    double page_width, page_height;
    poppler_page_get_size(page, &page_width, &page_height);
    if (width <= 0)
        width = (int)(page_width * 1.5);
    if (height <= 0)
        height = (int)(page_height * width / page_width);
    cairo_surface_t *surface = cairo_image_surface_create(CAIRO_FORMAT_ARGB32, width, height);
    cairo_t *cr = cairo_create(surface);
    cairo_set_source_rgb(cr, 1, 1, 1);
    cairo_paint(cr);
    cairo_save(cr);
    cairo_scale(cr, width / page_width, height / page_height);
    poppler_page_render(page, cr);
    cairo_restore(cr);
    if (trial) {
        cairo_text_extents_t extents;
        cairo_set_source_rgba(cr, 0.8, 0, 0, 0.6);
        cairo_set_font_size(cr, 20);
        cairo_text_extents(cr, TRIAL_MARK, &extents);
        cairo_set_font_size(cr, 20 * (width - 20) / extents.x_advance);
        cairo_move_to(cr, 10, height - 12);
        cairo_show_text(cr, TRIAL_MARK);
    }
    cairo_destroy(cr);
    cairo_surface_flush(surface);
    return surface;
}

static GdkPixbuf *surface_to_pixbuf(cairo_surface_t *surface)
{
    int width = cairo_image_surface_get_width(surface), height = cairo_image_surface_get_height(surface);
    int stride = cairo_image_surface_get_stride(surface);
    unsigned char *data = cairo_image_surface_get_data(surface);
    GdkPixbuf *pixbuf = gdk_pixbuf_new(GDK_COLORSPACE_RGB, FALSE, 8, width, height);
    int out_stride = gdk_pixbuf_get_rowstride(pixbuf);
    unsigned char *out = gdk_pixbuf_get_pixels(pixbuf);
    for (int y = 0; y < height; y++) {
        for (int x = 0; x < width; x++) {
            guint32 argb = *(guint32 *)(data + y * stride + x * 4);
            unsigned char *px = out + y * out_stride + x * 3;
            px[0] = (argb >> 16) & 0xff;
            px[1] = (argb >> 8) & 0xff;
            px[2] = argb & 0xff;
        }
    }
    return pixbuf;
}

static const char *image_extension(int imageType, const char **saver)
{
    switch (imageType) {
    case 1: *saver = "bmp"; return "bmp";
    case 4: *saver = "png"; return "png";
    case 6: *saver = "tiff"; return "tiff";
    default: *saver = "jpeg"; return "jpg";
    }
}

static int save_page_image(PopplerPage *page, const char *path, const char *saver, int width, int height, int trial)
{
    cairo_surface_t *surface = render_page(page, width, height, trial);
    int ok;
    if (strcmp(saver, "png") == 0) {
        ok = cairo_surface_write_to_png(surface, path) == CAIRO_STATUS_SUCCESS;
    } else {
        GdkPixbuf *pixbuf = surface_to_pixbuf(surface);
        ok = gdk_pixbuf_save(pixbuf, path, saver, NULL, NULL);
        g_object_unref(pixbuf);
    }
    cairo_surface_destroy(surface);
    return ok;
}

static cairo_status_t append_png_bytes(void *closure, const unsigned char *data, unsigned int length)
{
    g_byte_array_append((GByteArray *)closure, data, length);
    return CAIRO_STATUS_SUCCESS;
}

/* A minimal zip writer: stored entries, as the EPUB container needs for its mimetype. */
typedef struct {
    FILE *file;
    GString *directory;
    int entries;
} Zip;

static void put16(GString *s, unsigned v) { g_string_append_c(s, v & 0xff); g_string_append_c(s, (v >> 8) & 0xff); }
static void put32(GString *s, unsigned long v) { put16(s, v & 0xffff); put16(s, (v >> 16) & 0xffff); }

static void zip_add(Zip *zip, const char *name, const void *data, size_t length)
{
    unsigned long crc = crc32(crc32(0L, Z_NULL, 0), data, (uInt)length);
    long offset = ftell(zip->file);
    GString *header = g_string_new(NULL);
    put32(header, 0x04034b50); put16(header, 10); put16(header, 0); put16(header, 0);
    put16(header, 0); put16(header, 0x21);
    put32(header, crc); put32(header, length); put32(header, length);
    put16(header, strlen(name)); put16(header, 0);
    g_string_append(header, name);
    fwrite(header->str, 1, header->len, zip->file);
    fwrite(data, 1, length, zip->file);
    g_string_free(header, TRUE);

    GString *d = zip->directory;
    put32(d, 0x02014b50); put16(d, 20); put16(d, 10); put16(d, 0); put16(d, 0);
    put16(d, 0); put16(d, 0x21);
    put32(d, crc); put32(d, length); put32(d, length);
    put16(d, strlen(name)); put16(d, 0); put16(d, 0); put16(d, 0); put16(d, 0); put32(d, 0);
    put32(d, offset);
    g_string_append(d, name);
    zip->entries++;
}

static int zip_close(Zip *zip)
{
    long offset = ftell(zip->file);
    GString *end = g_string_new(NULL);
    put32(end, 0x06054b50); put16(end, 0); put16(end, 0);
    put16(end, zip->entries); put16(end, zip->entries);
    put32(end, zip->directory->len); put32(end, offset); put16(end, 0);
    fwrite(zip->directory->str, 1, zip->directory->len, zip->file);
    fwrite(end->str, 1, end->len, zip->file);
    g_string_free(end, TRUE);
    g_string_free(zip->directory, TRUE);
    return fclose(zip->file) == 0;
}

/* Each page's images (type 1, unless ignored) or its rendering (type 2) and text into an EPUB. */
static int write_epub(PopplerDocument *doc, int *pages, int count, const char *path, ConverterUIOption *opt, int trial)
{
    Zip zip = { fopen(path, "wb"), g_string_new(NULL), 0 };
    if (zip.file == NULL) {
        g_string_free(zip.directory, TRUE);
        return ERR_WRITE;
    }
    const char *title = opt->imageName;
    const char *mimetype = "application/epub+zip";
    zip_add(&zip, "mimetype", mimetype, strlen(mimetype));
    const char *container =
        "<?xml version=\"1.0\"?>\n<container version=\"1.0\" xmlns=\"urn:oasis:names:tc:opendocument:xmlns:container\">\n"
        "<rootfiles><rootfile full-path=\"OEBPS/content.opf\" media-type=\"application/oebps-package+xml\"/></rootfiles>\n</container>\n";
    zip_add(&zip, "META-INF/container.xml", container, strlen(container));

    GString *manifest = g_string_new(NULL), *spine = g_string_new(NULL), *nav = g_string_new(NULL);
    int result = OK;
    for (int i = 0; i < count && result == OK; i++) {
        if (stop_converter) {
            result = ERR_STOPPED;
            break;
        }
        PopplerPage *page = poppler_document_get_page(doc, pages[i]);
        GString *xhtml = g_string_new("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n"
            "<html xmlns=\"http://www.w3.org/1999/xhtml\"><head><title>");
        append_escaped_html(xhtml, title);
        g_string_append(xhtml, "</title></head><body>\n");
        if (trial)
            g_string_append_printf(xhtml, "<p><strong>%s</strong></p>\n", TRIAL_MARK);
        int images = 0;
        if (opt->epubType == 2) {
            cairo_surface_t *surface = render_page(page, opt->imageWidth, opt->imageHeight, trial);
            GByteArray *png = g_byte_array_new();
            cairo_surface_write_to_png_stream(surface, append_png_bytes, png);
            char *name = g_strdup_printf("OEBPS/page%d.png", pages[i] + 1);
            zip_add(&zip, name, png->data, png->len);
            g_string_append_printf(manifest, "<item id=\"img%d\" href=\"page%d.png\" media-type=\"image/png\"/>\n", pages[i] + 1, pages[i] + 1);
            g_string_append_printf(xhtml, "<div><img src=\"page%d.png\" alt=\"page %d\" style=\"max-width:100%%\"/></div>\n", pages[i] + 1, pages[i] + 1);
            g_free(name);
            g_byte_array_free(png, TRUE);
            cairo_surface_destroy(surface);
        } else {
            char *text = poppler_page_get_text(page);
            append_paragraphs(xhtml, text ? text : "");
            g_free(text);
            if (!opt->isIgnoreImages) {
                GList *mapping = poppler_page_get_image_mapping(page);
                for (GList *l = mapping; l != NULL; l = l->next) {
                    PopplerImageMapping *m = l->data;
                    cairo_surface_t *surface = poppler_page_get_image(page, m->image_id);
                    if (surface == NULL)
                        continue;
                    GByteArray *png = g_byte_array_new();
                    cairo_surface_write_to_png_stream(surface, append_png_bytes, png);
                    char *name = g_strdup_printf("OEBPS/page%d_image%d.png", pages[i] + 1, ++images);
                    zip_add(&zip, name, png->data, png->len);
                    g_string_append_printf(manifest, "<item id=\"img%d_%d\" href=\"page%d_image%d.png\" media-type=\"image/png\"/>\n",
                        pages[i] + 1, images, pages[i] + 1, images);
                    g_string_append_printf(xhtml, "<div><img src=\"page%d_image%d.png\" alt=\"image\"/></div>\n", pages[i] + 1, images);
                    g_free(name);
                    g_byte_array_free(png, TRUE);
                    cairo_surface_destroy(surface);
                }
                poppler_page_free_image_mapping(mapping);
            }
            if (!opt->isIgnoreHyperlinks) {
                GList *links = poppler_page_get_link_mapping(page);
                for (GList *l = links; l != NULL; l = l->next) {
                    PopplerLinkMapping *m = l->data;
                    if (m->action->type != POPPLER_ACTION_URI)
                        continue;
                    g_string_append(xhtml, "<p><a href=\"");
                    append_escaped_html(xhtml, m->action->uri.uri);
                    g_string_append(xhtml, "\">");
                    append_escaped_html(xhtml, m->action->uri.uri);
                    g_string_append(xhtml, "</a></p>\n");
                }
                poppler_page_free_link_mapping(links);
            }
        }
        g_string_append(xhtml, "</body></html>\n");
        char *name = g_strdup_printf("OEBPS/page%d.xhtml", pages[i] + 1);
        zip_add(&zip, name, xhtml->str, xhtml->len);
        g_string_append_printf(manifest, "<item id=\"page%d\" href=\"page%d.xhtml\" media-type=\"application/xhtml+xml\"/>\n", pages[i] + 1, pages[i] + 1);
        g_string_append_printf(spine, "<itemref idref=\"page%d\"/>\n", pages[i] + 1);
        g_string_append_printf(nav, "<navPoint id=\"nav%d\" playOrder=\"%d\"><navLabel><text>Page %d</text></navLabel><content src=\"page%d.xhtml\"/></navPoint>\n",
            pages[i] + 1, i + 1, pages[i] + 1, pages[i] + 1);
        g_free(name);
        g_string_free(xhtml, TRUE);
        g_object_unref(page);
    }

    GString *opf = g_string_new("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n"
        "<package xmlns=\"http://www.idpf.org/2007/opf\" version=\"2.0\" unique-identifier=\"id\">\n"
        "<metadata xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><dc:title>");
    append_escaped_html(opf, title);
    g_string_append(opf, "</dc:title><dc:language>en</dc:language><dc:identifier id=\"id\">");
    append_escaped_html(opf, title);
    g_string_append_printf(opf, "</dc:identifier></metadata>\n<manifest>\n"
        "<item id=\"ncx\" href=\"toc.ncx\" media-type=\"application/x-dtbncx+xml\"/>\n%s</manifest>\n"
        "<spine toc=\"ncx\">\n%s</spine>\n</package>\n", manifest->str, spine->str);
    zip_add(&zip, "OEBPS/content.opf", opf->str, opf->len);
    GString *ncx = g_string_new("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n"
        "<ncx xmlns=\"http://www.daisy.org/z3986/2005/ncx/\" version=\"2005-1\"><head/><docTitle><text>");
    append_escaped_html(ncx, title);
    g_string_append_printf(ncx, "</text></docTitle><navMap>\n%s</navMap></ncx>\n", nav->str);
    zip_add(&zip, "OEBPS/toc.ncx", ncx->str, ncx->len);
    g_string_free(opf, TRUE);
    g_string_free(ncx, TRUE);
    g_string_free(manifest, TRUE);
    g_string_free(spine, TRUE);
    g_string_free(nav, TRUE);
    if (!zip_close(&zip) && result == OK)
        result = ERR_WRITE;
    return result;
}

int PDFConverter(ConverterUIOption *opt, int type)
{
    stop_converter = 0;
    if (opt == NULL)
        return ERR_OPEN;
    PopplerDocument *doc = open_document(opt->inputFile, opt->ownerPassword, opt->userPassword, NULL);
    if (doc == NULL)
        return ERR_OPEN;
    int total = poppler_document_get_n_pages(doc);
    int *pages = g_new(int, total > 0 ? total : 1);
    int count = parse_pages(opt->selectedPage, total, pages);
    int trial = !opt->isRegister;
    char *output = unix_path(opt->outputFile);
    int result = OK;
    if (count <= 0) {
        result = ERR_PAGES;
    } else if (type == TYPE_EPUB) {
        result = write_epub(doc, pages, count, output, opt, trial);
    } else if (type == TYPE_WORD || type == TYPE_TEXT || type == TYPE_HTML) {
        GString *out = g_string_new(NULL);
        if (type == TYPE_WORD) {
            g_string_append(out, "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\f0\\fs22\n");
            if (trial)
                g_string_append_printf(out, "{\\b %s}\\par\n", TRIAL_MARK);
        } else if (type == TYPE_TEXT) {
            if (trial)
                g_string_append_printf(out, "%s\n\n", TRIAL_MARK);
        } else {
            int color = opt->backgroundColor & 0xFFFFFF;
            g_string_append(out, "<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>");
            append_escaped_html(out, opt->imageName);
            g_string_append_printf(out, "</title></head>\n<body style=\"background-color:#%06X\">\n", color);
            if (trial)
                g_string_append_printf(out, "<p><strong>%s</strong></p>\n", TRIAL_MARK);
        }
        for (int i = 0; i < count; i++) {
            if (stop_converter) {
                result = ERR_STOPPED;
                break;
            }
            PopplerPage *page = poppler_document_get_page(doc, pages[i]);
            char *text = poppler_page_get_text(page);
            if (type == TYPE_WORD) {
                append_rtf(out, text ? text : "");
                g_string_append(out, i + 1 < count ? "\\par\\page\n" : "\\par\n");
            } else if (type == TYPE_TEXT) {
                g_string_append_printf(out, "%s\n\n", text ? text : "");
            } else {
                g_string_append_printf(out, "<div class=\"page\" id=\"page%d\">\n", pages[i] + 1);
                if (!opt->isIgnoreImages) {
                    char *image = g_strdup_printf("%s/%s_%d.png", output, opt->imageName, pages[i] + 1);
                    if (!save_page_image(page, image, "png", opt->imageWidth, opt->imageHeight, trial))
                        result = ERR_WRITE;
                    g_string_append_printf(out, "<img src=\"%s_%d.png\" alt=\"page %d\">\n", opt->imageName, pages[i] + 1, pages[i] + 1);
                    g_free(image);
                }
                append_paragraphs(out, text ? text : "");
                g_string_append(out, "</div>\n");
            }
            g_free(text);
            g_object_unref(page);
        }
        char *target;
        if (type == TYPE_HTML) {
            g_string_append(out, "</body></html>\n");
            target = g_strdup_printf("%s/%s.html", output, opt->imageName);
        } else {
            if (type == TYPE_WORD)
                g_string_append(out, "}\n");
            target = g_strdup(output);
        }
        if (result == OK && !g_file_set_contents(target, out->str, out->len, NULL))
            result = ERR_WRITE;
        g_free(target);
        g_string_free(out, TRUE);
    } else if (type == TYPE_IMAGE) {
        const char *saver;
        const char *extension = image_extension(opt->imageType, &saver);
        for (int i = 0; i < count; i++) {
            if (stop_converter) {
                result = ERR_STOPPED;
                break;
            }
            PopplerPage *page = poppler_document_get_page(doc, pages[i]);
            char *image = g_strdup_printf("%s/%s_%d.%s", output, opt->imageName, pages[i] + 1, extension);
            if (!save_page_image(page, image, saver, opt->imageWidth, opt->imageHeight, trial))
                result = ERR_WRITE;
            g_free(image);
            g_object_unref(page);
            if (result != OK)
                break;
        }
    } else {
        result = ERR_TYPE;
    }
    g_free(output);
    g_free(pages);
    g_object_unref(doc);
    return result;
}
