/* Stand-in for LMHRSPDLL.dll, the native SDK of the TJX/TIJ print head controller (LinkMasterHR_*),
 * which can't be had. Built as libLMHRSPDLL.so, the name Mono probes for "LMHRSPDLL.dll".
 * It holds only the functions 007 calls. No print head answers through this link here: opening a
 * session fails, so every call made without one fails too (-1, as the SDK's callers test != 0),
 * and the local font tools (TTF to .fnt) convert nothing. The printer's XML protocol on TCP 9900,
 * which TJX_UBT20 uses for its work, does not go through this library. */
#include <stdint.h>

#define SIN_SESION (-1)

int LinkMasterHR_Open(const char *ipaddr, int port) { (void)ipaddr; (void)port; return SIN_SESION; }
int LinkMasterHR_Close(void) { return 0; }
int LinkMasterHR_Test(uint32_t *status) { *status = 0; return 0; /* false: no TJX answered */ }
int LinkMasterHR_Soft_Version(uint8_t *sw, uint8_t *hw, uint8_t *fpga) { *sw = *hw = *fpga = 0; return SIN_SESION; }

int LinkMasterHR_FS_Open(const char *filename, uint32_t mode) { (void)filename; (void)mode; return SIN_SESION; }
int LinkMasterHR_FS_Close(void) { return SIN_SESION; }
int LinkMasterHR_FS_Read(uint32_t size, void *buffer, uint32_t *res) { (void)size; (void)buffer; *res = 0; return SIN_SESION; }
int LinkMasterHR_FS_Write(uint32_t size, void *buffer, uint32_t *res) { (void)size; (void)buffer; *res = 0; return SIN_SESION; }
int LinkMasterHR_FS_Mkdir(const char *path) { (void)path; return SIN_SESION; }
int LinkMasterHR_FS_Rmdir(const char *path) { (void)path; return SIN_SESION; }
int LinkMasterHR_FS_Opendir(const char *path) { (void)path; return SIN_SESION; }
int LinkMasterHR_FS_Readdir(char *filename) { (void)filename; return SIN_SESION; }

int LinkMasterHR_DateTime_Write(int day, int month, int year, int hour, int minutes, int seconds)
{ (void)day; (void)month; (void)year; (void)hour; (void)minutes; (void)seconds; return SIN_SESION; }
int LinkMasterHR_DateTime_Read(int *day, int *month, int *year, int *hour, int *minutes, int *seconds)
{ *day = *month = *year = *hour = *minutes = *seconds = 0; return SIN_SESION; }

int LinkMasterHR_Print_Set(uint8_t head, uint32_t ev) { (void)head; (void)ev; return SIN_SESION; }
int LinkMasterHR_Print_State(uint8_t head, uint32_t *ev) { (void)head; *ev = 0; return SIN_SESION; }
int LinkMasterHR_Print_Job_Set(uint8_t head, uint32_t job) { (void)head; (void)job; return SIN_SESION; }
int LinkMasterHR_Print_Job_Get(uint8_t head, uint32_t *job) { (void)head; *job = 0; return SIN_SESION; }

/* The out values stay as the caller set them: nothing is read from a cartridge here. */
int LinkMasterHR_Ink_Read(uint8_t head) { (void)head; return SIN_SESION; }
int LinkMasterHR_Ink_Read2(uint8_t head) { (void)head; return SIN_SESION; }

/* Font tools: no TTF renderer here, so no tracking is estimated and no .fnt is written. */
int LinkMasterHR_ft_estimate_character_tracking_Local(const char *ttf, const char *text,
    int pt_x, int pt_y, int dpi_x, int dpi_y, int comp_length)
{ (void)ttf; (void)text; (void)pt_x; (void)pt_y; (void)dpi_x; (void)dpi_y; (void)comp_length; return 0; }
int LinkMasterHR_ttf2fnt_Local(const char *ttf, const char *fnt, int pt_x, int pt_y, int dpi_x, int dpi_y,
    uint32_t flags, int first, int last, const char *fmap, int char_track)
{ (void)ttf; (void)fnt; (void)pt_x; (void)pt_y; (void)dpi_x; (void)dpi_y; (void)flags; (void)first; (void)last; (void)fmap; (void)char_track; return SIN_SESION; }
