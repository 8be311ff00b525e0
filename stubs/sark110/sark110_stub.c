/*
 * Stand-in for the analyser's native driver (SARK110_DLL), for running the program where there is
 * neither the device nor its driver. It exports only the four functions that the program calls,
 * cdecl, with the signatures of its DllImports, and computes each answer from the frequency asked:
 * a lossless 50 ohm line, 3 m long, velocity factor 0.66, ending in a series R-L-C load
 * (30 ohm, 1 uH, 127 pF, resonant near 14.1 MHz). S21 is the line's own transmission e^(-j*beta*l).
 * SARK110_STUB_ABSENT=1 in the environment makes Connect answer that no device is there.
 */
#include <complex.h>
#include <math.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define LINE_Z0 50.0
#define LINE_LEN 3.0
#define LINE_VF 0.66
#define LOAD_R 30.0
#define LOAD_L 1e-6
#define LOAD_C 127e-12
#define LIGHT_SPEED 299792458.0

int SARK110_Connect(void)
{
    const char *absent = getenv("SARK110_STUB_ABSENT");
    return (absent != NULL && strcmp(absent, "1") == 0) ? -1 : 0;
}

int SARK110_Close(void)
{
    return 0;
}

int SARK110_Version(uint16_t *ver)
{
    *ver = 0x0300;
    return 0;
}

int SARK110_Meas_Rx(uint32_t freq, uint8_t cal, float *r, float *x, float *s21re, float *s21im)
{
    double w = 2.0 * M_PI * freq;
    double complex zl = LOAD_R + I * (w * LOAD_L - 1.0 / (w * LOAD_C));
    double bl = w / (LIGHT_SPEED * LINE_VF) * LINE_LEN;
    double t = tan(bl);
    double complex zin = LINE_Z0 * (zl + I * LINE_Z0 * t) / (LINE_Z0 + I * zl * t);
    double complex s21 = cexp(-I * bl);
    (void)cal;
    *r = (float)creal(zin);
    *x = (float)cimag(zin);
    *s21re = (float)creal(s21);
    *s21im = (float)cimag(s21);
    return 0;
}
