/* Stand-in for the native iOS ad plugin, which this machine lacks. Each function that MmediaAdIOS
 * declares prints its name and arguments on one line and keeps that line, so that a test can take
 * what was received with _MmediaStubTake. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static char received[16384];

static void record(const char *format, ...)
{
    char line[512];
    va_list args;
    va_start(args, format);
    vsnprintf(line, sizeof line, format, args);
    va_end(args);
    printf("%s\n", line);
    fflush(stdout);
    strncat(received, line, sizeof received - strlen(received) - 2);
    strcat(received, "\n");
}

/* Returns what was received since the last call, and forgets it. The caller frees the copy. */
char *_MmediaStubTake(void)
{
    char *copy = strdup(received);
    received[0] = '\0';
    return copy;
}

void _MmediaSetBannerApId(const char *apId) { record("_MmediaSetBannerApId(%s)", apId); }
void _MmediaSetRectangleApId(const char *apId) { record("_MmediaSetRectangleApId(%s)", apId); }
void _MmediaSetInterstitialApId(const char *apId) { record("_MmediaSetInterstitialApId(%s)", apId); }

void _MmediaLoadBannerAd(int adType, int layout, int offsetX, int offsetY, int hide)
{
    record("_MmediaLoadBannerAd(%d, %d, %d, %d, %s)", adType, layout, offsetX, offsetY,
           hide ? "true" : "false");
}

void _MmediaHideBannerAd(void) { record("_MmediaHideBannerAd()"); }
void _MmediaShowBannerAd(void) { record("_MmediaShowBannerAd()"); }
void _MmediaRefreshBannerAd(void) { record("_MmediaRefreshBannerAd()"); }
void _MmediaDestroyBannerAd(void) { record("_MmediaDestroyBannerAd()"); }

void _MmediaLoadInterstitialAd(int hide)
{
    record("_MmediaLoadInterstitialAd(%s)", hide ? "true" : "false");
}

void _MmediaShowInterstitialAd(void) { record("_MmediaShowInterstitialAd()"); }
void _MmediaOnDestroy(void) { record("_MmediaOnDestroy()"); }
