/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * jobs.c: documents opened from job results, the PDF bytes another engine sharing the "jobs"
 * collection left under a job id (core.c keeps the store).
 */
#include "engine.h"

static int open_job(int32_t jobId, const char* password)
{
    const unsigned char* data;
    size_t len;
    if (pe_ready() < 0 || pe_job_get(jobId, &data, &len) < 0)
        return -1;
    return pe_doc_open(data, len, password, 0);
}

PE_EXPORT int32_t OpenDocumentFromJobResult(int32_t jobId, const char* password)
{
    PE_GUARD;
    return open_job(jobId, password);
}

/* This engine keeps no form-filling environment, so both open the same way. */
PE_EXPORT int32_t OpenDocumentFromJobResultWithoutForms(int32_t jobId, const char* password)
{
    PE_GUARD;
    return open_job(jobId, password);
}
