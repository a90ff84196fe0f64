/*
 * Stands in for the FineReader Engine's native library (FREngine.dll), which can't be had here.
 * OCR.dll.config maps FREngine.dll and kernel32.dll to this libFREngine.so. GetEngineObject hands
 * out the engine of the managed stand-in (FREngineStandIn.dll, lying beside this library), called
 * through the Mono embedding API, which the mono executable exports.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define S_OK 0
#define E_NOINTERFACE ((int)0x80004002)
#define E_FAIL ((int)0x80004005)

typedef struct { unsigned char bytes[16]; } GUID;

void *mono_domain_get(void);
void *mono_domain_assembly_open(void *domain, const char *name);
void *mono_assembly_get_image(void *assembly);
void *mono_class_from_name(void *image, const char *name_space, const char *name);
void *mono_class_get_method_from_name(void *klass, const char *name, int param_count);
void *mono_runtime_invoke(void *method, void *obj, void **params, void **exc);
void *mono_object_unbox(void *obj);

/*
 * A copy of a Mono CCW's interface block (vtable pointer, CCW pointer) with a vtable of its own
 * whose QueryInterface answers IUnknown and the interface's own IID with the copy itself. Mono
 * does not take the copy for one of its CCWs, so Marshal.GetObjectForIUnknown makes an RCW of it,
 * while every other slot still calls the managed object.
 */
typedef struct {
    void **vtable;
    void *ccw;
    GUID iid;
} InterfaceCopy;

static const GUID IID_IUnknown = {{0, 0, 0, 0, 0, 0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46}};

static int QueryInterface(InterfaceCopy *self, const GUID *iid, void **result)
{
    if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) != 0 && memcmp(iid, &self->iid, sizeof(GUID)) != 0) {
        *result = NULL;
        return E_NOINTERFACE;
    }
    ((unsigned (*)(void *))self->vtable[1])(self); /* AddRef through the CCW's own slot */
    *result = self;
    return S_OK;
}

void *CopyInterface(void **itf, int slots, const GUID *iid)
{
    InterfaceCopy *copy = malloc(sizeof(InterfaceCopy));
    copy->vtable = malloc(slots * sizeof(void *));
    memcpy(copy->vtable, *(void ***)itf, slots * sizeof(void *));
    copy->vtable[0] = (void *)QueryInterface;
    copy->ccw = itf[1];
    copy->iid = *iid;
    return copy;
}

int GetEngineObject(const void *devSN, const void *reserved1, const void *reserved2, void **engine)
{
    Dl_info info;
    char path[4096];
    void *exception = NULL;
    if (!dladdr((void *)GetEngineObject, &info))
        return E_FAIL;
    snprintf(path, sizeof path, "%s/FREngineStandIn.dll", dirname(strdupa(info.dli_fname)));
    void *assembly = mono_domain_assembly_open(mono_domain_get(), path);
    if (!assembly)
        return E_FAIL;
    void *klass = mono_class_from_name(mono_assembly_get_image(assembly), "FREngineStandIn", "Engine");
    void *method = klass ? mono_class_get_method_from_name(klass, "GetEngineObject", 0) : NULL;
    void *result = method ? mono_runtime_invoke(method, NULL, NULL, &exception) : NULL;
    if (!result || exception)
        return E_FAIL;
    *engine = *(void **)mono_object_unbox(result);
    return S_OK;
}

int DeinitializeEngine(void)
{
    return S_OK;
}

int SetEnvironmentVariableA(const char *name, const char *value)
{
    return setenv(name, value, 1) == 0;
}
