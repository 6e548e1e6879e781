/*
 * Stand-in for lsavc.dll, the native screen recorder that Utils/ScreenRecordLib wraps (a
 * device-level library this machine lacks). StartRec creates the output file it is asked for
 * and writes the capture settings; StopRec adds the recorded length and closes it. Windows
 * paths (backslashes) are mapped to this machine's.
 */
#include <stdio.h>
#include <string.h>
#include <time.h>

static FILE *output;
static time_t started;

int AVCInitProgram(void)
{
    return 0;
}

int StartRec(int width, int height, int x, int y, int outputWidth, int outputHeight, const char *fileName,
             int audioEnabled, int audioRate, const char *videoFileName, const char *audioFileName, float fps)
{
    char path[4096];
    size_t i;
    if (output != NULL || fileName == NULL || strlen(fileName) >= sizeof(path))
        return -1;
    for (i = 0; fileName[i] != '\0'; i++)
        path[i] = fileName[i] == '\\' ? '/' : fileName[i];
    path[i] = '\0';
    output = fopen(path, "wb");
    if (output == NULL)
        return -1;
    started = time(NULL);
    fprintf(output, "screen %dx%d at %d,%d -> %dx%d, %.0f fps, audio %s %d Hz\n", width, height, x, y,
            outputWidth, outputHeight, fps, audioEnabled ? "on" : "off", audioRate);
    return 0;
}

int StopRec(void)
{
    if (output == NULL)
        return -1;
    fprintf(output, "length %ld s\n", (long)(time(NULL) - started));
    fclose(output);
    output = NULL;
    return 0;
}
