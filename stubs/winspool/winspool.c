/*
 * Stand-in for the Windows print spooler (winspool.drv) on Linux.
 * It has the raw-printing calls that ImprimeEtiquetas.ImpressaoEtiquetas uses. Each document
 * written between StartDocPrinter and EndDocPrinter is kept in a temporary file and handed to
 * this machine's CUPS as a raw job on the named queue ("lp -d <queue> -o raw <file>").
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/wait.h>

typedef struct {
    char *queue;
    char path[64];
    FILE *doc;
} printer_t;

typedef struct {
    char *pDocName;
    char *pOutputFile;
    char *pDatatype;
} doc_info_1a;

int OpenPrinterA(const char *name, void **handle, void *defaults)
{
    printer_t *p;
    (void)defaults;
    if (name == NULL || handle == NULL)
        return 0;
    p = calloc(1, sizeof(printer_t));
    if (p == NULL)
        return 0;
    p->queue = strdup(name);
    *handle = p;
    return 1;
}

int StartDocPrinterA(void *handle, int level, doc_info_1a *info)
{
    printer_t *p = handle;
    int fd;
    (void)level; (void)info;
    if (p == NULL || p->doc != NULL)
        return 0;
    strcpy(p->path, "/tmp/winspool-XXXXXX");
    fd = mkstemp(p->path);
    if (fd < 0)
        return 0;
    p->doc = fdopen(fd, "wb");
    return p->doc != NULL ? 1 : 0;
}

int StartPagePrinter(void *handle) { return handle != NULL; }
int EndPagePrinter(void *handle) { return handle != NULL; }

int WritePrinter(void *handle, const void *bytes, int count, int *written)
{
    printer_t *p = handle;
    size_t n;
    if (p == NULL || p->doc == NULL || count < 0)
        return 0;
    n = fwrite(bytes, 1, (size_t)count, p->doc);
    if (written != NULL)
        *written = (int)n;
    return n == (size_t)count;
}

int EndDocPrinter(void *handle)
{
    printer_t *p = handle;
    pid_t pid;
    int status = 1;
    if (p == NULL || p->doc == NULL)
        return 0;
    fclose(p->doc);
    p->doc = NULL;
    pid = fork();
    if (pid == 0) {
        execlp("lp", "lp", "-s", "-d", p->queue, "-o", "raw", p->path, (char *)NULL);
        _exit(127);
    }
    if (pid > 0)
        waitpid(pid, &status, 0);
    unlink(p->path);
    return pid > 0 && WIFEXITED(status) && WEXITSTATUS(status) == 0;
}

int ClosePrinter(void *handle)
{
    printer_t *p = handle;
    if (p == NULL)
        return 0;
    if (p->doc != NULL) {
        fclose(p->doc);
        unlink(p->path);
    }
    free(p->queue);
    free(p);
    return 1;
}
