/*
 * Part of the HikvisionSdk stand-in (included by truvnetsdk.c and archiversdk.c): opens another library
 * of the stand-in from the folder of the one calling it, the folder the drivers load them from.
 */
#include <dlfcn.h>
#include <string.h>

static void *open_sibling(const char *name)
{
    Dl_info self; char path[1024];
    if (!dladdr((void *)open_sibling, &self) || !self.dli_fname || strlen(self.dli_fname) + strlen(name) >= sizeof path) return NULL;
    strcpy(path, self.dli_fname);
    strcpy(strrchr(path, '/') ? strrchr(path, '/') + 1 : path, name);
    return dlopen(path, RTLD_NOW);
}
