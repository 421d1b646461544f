/* Stand-in for "Cross3D", the native (device) library of the glasses-free 3-D plug-in that CAC_GlassesFree3D imports:
   on the phone it mixes the two eye textures into the output texture for the lenticular screen, on the render thread.
   There is no such screen or graphics device here: it keeps the settings and textures it is handed, and its render
   event counts the frames it would mix, logging the first call of each kind. Built by host/Host.csproj with cc. */
#include <stdio.h>

static int s_crossType, s_texMask, s_width, s_height, s_reverse, s_withOes;
static void *s_left, *s_right, *s_out;
static long s_frames;

void initCrossUnity(int crossType, int texMask)
{
    s_crossType = crossType;
    s_texMask = texMask;
    printf("[Cross3D] init cross type %d, texture mask %d\n", crossType, texMask);
    fflush(stdout);
}

void SetTextureFromUnity(void *inTex0, void *inTex1, void *outTex, int w, int h, int rever, int withOes)
{
    s_left = inTex0;
    s_right = inTex1;
    s_out = outTex;
    s_width = w;
    s_height = h;
    s_reverse = rever;
    s_withOes = withOes;
    printf("[Cross3D] textures %p + %p -> %p, %dx%d\n", inTex0, inTex1, outTex, w, h);
    fflush(stdout);
}

static void OnRenderEvent(int eventID)
{
    if (s_out == NULL)
        return;
    if (++s_frames == 1)
    {
        printf("[Cross3D] mixing %dx%d (event %d, type %d)\n", s_width, s_height, eventID, s_crossType);
        fflush(stdout);
    }
}

void (*GetRenderEventFunc(void))(int)
{
    return OnRenderEvent;
}
