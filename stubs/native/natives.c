/*
 * Stand-in for three native libraries the plug-in calls through DllImport: user32.dll (the
 * window calls, which answer success) and the maker's native DTM and contour modules
 * isoipse.arx and cd_pb.arx (not rebuilt: each call is printed with its arguments on standard
 * output). The build compiles this file once and copies it beside the assemblies under each
 * of the three names. Plain native stand-in, see README.
 */
#include <stdio.h>
#include <stdint.h>

typedef uint16_t wchar16;

/* Writes a UTF-16 string (the plug-in marshals layer names as LPWStr) as UTF-8. */
static void print_w(const wchar16 *s)
{
    for (; s && *s; s++) {
        unsigned c = *s;
        if (c < 0x80) putchar((int)c);
        else if (c < 0x800) { putchar(0xC0 | (c >> 6)); putchar(0x80 | (c & 0x3F)); }
        else { putchar(0xE0 | (c >> 12)); putchar(0x80 | ((c >> 6) & 0x3F)); putchar(0x80 | (c & 0x3F)); }
    }
}

void *SetActiveWindow(void *hwnd) { return hwnd; }
int EnableWindow(void *hwnd, int enabled) { return 1; }
void *SetFocus(void *hwnd) { return hwnd; }

void CreaIsoipseFromMgd(const wchar16 *layerIso, const wchar16 *layerDtm, double qmax, double qmin, double eq,
                        int passoCurveA, double tens, int steps, double ht)
{
    printf("CreaIsoipseFromMgd layerIso=");
    print_w(layerIso);
    printf(" layerDtm=");
    print_w(layerDtm);
    printf(" qmax=%g qmin=%g eq=%g passoCurveA=%d tens=%g steps=%d ht=%g\n", qmax, qmin, eq, passoCurveA, tens, steps, ht);
    fflush(stdout);
}

void CreaDTMFromMgd(const wchar16 *layer)
{
    printf("CreaDTMFromMgd layer=");
    print_w(layer);
    printf("\n");
    fflush(stdout);
}
