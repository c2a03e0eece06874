/*
 * Stand-in for the native OCR engine telrotrac.dll that Zalrodex.IAClass calls, which this
 * machine does not have. It does the same jobs with Tesseract (recognition, searchable PDF) and
 * Leptonica (reading, deskewing and writing images). Entry points and arguments are exactly those
 * IAClass declares; the buffers it hands back stay valid until its next call.
 */
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <unistd.h>
#include <tesseract/capi.h>
#include <leptonica/allheaders.h>

/* Same layout as Zalrodex.EANYCHARCODE. */
typedef struct {
    unsigned char firstChar;
    short position;
    unsigned char code;
    int left;
    int top;
    int right;
    int bottom;
    float confidence;
} EANYCHARCODE;

/* Same layout as Zalrodex.NativeResult. */
typedef struct {
    int ulClientRC;
    int ulClientReas;
    int HostRC;
    int HostReas;
} NativeResult;

static char *lastText;
static unsigned char *lastData;
static EANYCHARCODE *lastChars;
static NativeResult lastResult;
static NativeResult *lastResults;

/* The program builds its paths with Windows backslashes. */
static char *unixPath(const char *path)
{
    char *p = strdup(path ? path : "");
    for (char *c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static PIX *prepare(PIX *pix, int hasDeskew)
{
    if (pix && hasDeskew) {
        PIX *deskewed = pixDeskew(pix, 0);
        if (deskewed) {
            pixDestroy(&pix);
            pix = deskewed;
        }
    }
    return pix;
}

static TessBaseAPI *startOcr(PIX *pix, const char *langPath, const char *lang, const char *whitelist)
{
    char *path = unixPath(langPath);
    TessBaseAPI *api = TessBaseAPICreate();
    if (TessBaseAPIInit3(api, path, lang) != 0) {
        free(path);
        TessBaseAPIDelete(api);
        return NULL;
    }
    free(path);
    if (whitelist)
        TessBaseAPISetVariable(api, "tessedit_char_whitelist", whitelist);
    TessBaseAPISetImage2(api, pix);
    if (TessBaseAPIRecognize(api, NULL) != 0) {
        TessBaseAPIEnd(api);
        TessBaseAPIDelete(api);
        return NULL;
    }
    return api;
}

static void endOcr(TessBaseAPI *api)
{
    TessBaseAPIEnd(api);
    TessBaseAPIDelete(api);
}

static int keepText(TessBaseAPI *api, char **text)
{
    char *utf8 = TessBaseAPIGetUTF8Text(api);
    free(lastText);
    lastText = strdup(utf8 ? utf8 : "");
    TessDeleteText(utf8);
    *text = lastText;
    return (int)strlen(lastText);
}

/* One entry per UTF-8 byte of each word, with its symbol's box and confidence. */
static int keepChars(TessBaseAPI *api, EANYCHARCODE **chars)
{
    int count = 0, capacity = 256;
    free(lastChars);
    lastChars = malloc(capacity * sizeof(EANYCHARCODE));
    TessResultIterator *it = TessBaseAPIGetIterator(api);
    if (it) {
        const TessPageIterator *pit = TessResultIteratorGetPageIteratorConst(it);
        short position = 0;
        do {
            char *symbol = TessResultIteratorGetUTF8Text(it, RIL_SYMBOL);
            if (!symbol)
                continue;
            if (TessPageIteratorIsAtBeginningOf(pit, RIL_WORD))
                position = 0;
            int left, top, right, bottom;
            TessPageIteratorBoundingBox(pit, RIL_SYMBOL, &left, &top, &right, &bottom);
            float confidence = TessResultIteratorConfidence(it, RIL_SYMBOL);
            for (const unsigned char *b = (const unsigned char *)symbol; *b; b++) {
                if (count == capacity) {
                    capacity *= 2;
                    lastChars = realloc(lastChars, capacity * sizeof(EANYCHARCODE));
                }
                EANYCHARCODE *c = &lastChars[count++];
                c->firstChar = position == 0;
                c->position = position++;
                c->code = *b;
                c->left = left;
                c->top = top;
                c->right = right;
                c->bottom = bottom;
                c->confidence = confidence;
            }
            TessDeleteText(symbol);
        } while (TessResultIteratorNext(it, RIL_SYMBOL));
        TessResultIteratorDelete(it);
    }
    *chars = lastChars;
    return count;
}

static int keepData(l_uint8 *data, size_t size, unsigned char **out)
{
    free(lastData);
    lastData = data;
    *out = lastData;
    return data ? (int)size : 0;
}

/* Recognizes pix (then freed) and keeps its text and/or its characters; returns the text's length
 * when text is asked for, else the number of characters. */
static int recognize(PIX *pix, const char *langPath, const char *lang, const char *whitelist, char **text, EANYCHARCODE **chars, int *charLen)
{
    int n = 0;
    if (text)
        *text = NULL;
    if (chars) {
        *chars = NULL;
        *charLen = 0;
    }
    if (!pix)
        return 0;
    TessBaseAPI *api = startOcr(pix, langPath, lang, whitelist);
    if (api) {
        if (chars)
            n = *charLen = keepChars(api, chars);
        if (text)
            n = keepText(api, text);
        endOcr(api);
    }
    pixDestroy(&pix);
    return n;
}

static int fileToText(const char *file, const char *langPath, const char *lang, int hasDeskew, const char *whitelist, char **text)
{
    char *path = unixPath(file);
    PIX *pix = prepare(pixRead(path), hasDeskew);
    free(path);
    return recognize(pix, langPath, lang, whitelist, text, NULL, NULL);
}

int ImageFile2Text(const char *file, const char *langPath, const char *lang, int hasDeskew, char **text)
{
    return fileToText(file, langPath, lang, hasDeskew, NULL, text);
}

int ImageFile2TextNumeric(const char *file, const char *langPath, const char *lang, int hasDeskew, char **text)
{
    return fileToText(file, langPath, lang, hasDeskew, "0123456789.,-+/%", text);
}

int convertBMPtoText(const unsigned char *bmp, int len, const char *langPath, const char *lang, int hasDeskew, char **text)
{
    return recognize(prepare(pixReadMem(bmp, len), hasDeskew), langPath, lang, NULL, text, NULL, NULL);
}

int convertBMPtoETEXT(const unsigned char *bmp, int len, const char *langPath, const char *lang, int hasDeskew, EANYCHARCODE **chars)
{
    int n;
    return recognize(prepare(pixReadMem(bmp, len), hasDeskew), langPath, lang, NULL, NULL, chars, &n);
}

int convertBMPtoTextETEXT(const unsigned char *bmp, int len, const char *langPath, const char *lang, int hasDeskew, char **text, EANYCHARCODE **chars, int *charLen)
{
    return recognize(prepare(pixReadMem(bmp, len), hasDeskew), langPath, lang, NULL, text, chars, charLen);
}

int deskewImageFile(const char *file)
{
    char *path = unixPath(file);
    PIX *pix = pixRead(path);
    if (!pix) {
        free(path);
        return 0;
    }
    l_int32 format = pixGetInputFormat(pix);
    pix = prepare(pix, 1);
    int ok = pixWrite(path, pix, format == IFF_UNKNOWN ? IFF_PNG : format) == 0;
    pixDestroy(&pix);
    free(path);
    return ok;
}

int deskewBMP(const unsigned char *bmp, int len, unsigned char **out)
{
    PIX *pix = prepare(pixReadMem(bmp, len), 1);
    l_uint8 *data = NULL;
    size_t size = 0;
    *out = NULL;
    if (!pix)
        return 0;
    if (pixWriteMem(&data, &size, pix, IFF_BMP) != 0)
        data = NULL;
    pixDestroy(&pix);
    return keepData(data, size, out);
}

/* A searchable PDF: Tesseract's PDF renderer writes the page image with its text beneath. */
int convertBMPtoPDF(const unsigned char *bmp, int len, const char *langPath, const char *lang, int hasDeskew, unsigned char **pdf)
{
    PIX *pix = prepare(pixReadMem(bmp, len), hasDeskew);
    *pdf = NULL;
    if (!pix)
        return 0;
    char dir[] = "/tmp/telrotracXXXXXX";
    if (!mkdtemp(dir)) {
        pixDestroy(&pix);
        return 0;
    }
    char image[64], base[64], out[64];
    snprintf(image, sizeof image, "%s/page.png", dir);
    snprintf(base, sizeof base, "%s/page", dir);
    snprintf(out, sizeof out, "%s/page.pdf", dir);
    /* Tesseract's PDF takes a 1-bit PNG's pixels inverted; as 8-bit grey the page keeps its colours. */
    PIX *page = pixGetDepth(pix) == 1 ? pixConvertTo8(pix, 0) : pixClone(pix);
    pixWrite(image, page, IFF_PNG);
    pixDestroy(&page);

    char *path = unixPath(langPath);
    TessBaseAPI *api = TessBaseAPICreate();
    int n = 0;
    if (TessBaseAPIInit3(api, path, lang) == 0) {
        TessResultRenderer *renderer = TessPDFRendererCreate(base, TessBaseAPIGetDatapath(api), 0);
        TessResultRendererBeginDocument(renderer, "");
        TessBaseAPIProcessPage(api, pix, 0, image, NULL, 0, renderer);
        TessResultRendererEndDocument(renderer);
        TessDeleteResultRenderer(renderer);
        l_uint8 *data = NULL;
        size_t size = 0;
        data = l_binaryRead(out, &size);
        n = keepData(data, size, pdf);
    }
    TessBaseAPIEnd(api);
    TessBaseAPIDelete(api);
    free(path);
    pixDestroy(&pix);
    unlink(image);
    unlink(out);
    rmdir(dir);
    return n;
}

/* Marshalling checks: the results are the sum of the two numbers. */
int convertTest1(int num1, int num2, int *result)
{
    *result = num1 + num2;
    return *result;
}

NativeResult *convertTest2(int num1, int num2)
{
    memset(&lastResult, 0, sizeof lastResult);
    lastResult.HostRC = num1 + num2;
    return &lastResult;
}

void convertTest3(int num1, int num2, NativeResult **results, int *len)
{
    int n = num1 + num2 > 0 ? num1 + num2 : 0;
    free(lastResults);
    lastResults = calloc(n > 0 ? n : 1, sizeof(NativeResult));
    for (int i = 0; i < n; i++)
        lastResults[i].HostRC = i + 1;
    *results = lastResults;
    *len = n;
}
