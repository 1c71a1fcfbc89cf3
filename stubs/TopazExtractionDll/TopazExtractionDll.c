/*
 * Stand-in for TopazExtractionDll.dll, the native library that reads the Topaz access system's
 * backup files (DMS1\cardemp.dt, acsgrps.dt, syscfg.dt) for part 014. The real library and the
 * proprietary .dt layout are not available; this one reads a backup folder in a plain text format:
 *
 *   In every file, blank lines and lines starting with '#' are not records.
 *   cardemp.dt  one record per line, 39 fields separated by '|':
 *               status|last|first|middle|photo|cardNumber|issueCode|pin|activeFrom|activeTo|
 *               accessGroup1..8|udf1..11|ssn|emergencyName|emergencyPhone|emergencyRelation|
 *               licenseId|registrationState|organization|supervisor|hireDate(MMDDYYYY)|extension
 *               status V is a valid credential (getCardRcd gives 0), anything else gives 1.
 *               Access group numbers are 1-based lines of acsgrps.dt, 0 means none.
 *   acsgrps.dt  one access group name per line.
 *   syscfg.dt   lines UDF1=name .. UDF11=name; a missing line is an unnamed field.
 *
 * Every call answers -1 and writes a message into errorString when a file cannot be opened, a
 * record does not exist or a record line is malformed. Texts longer than a field are cut.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

#define NAMELEN 32
#define SSNLEN 11
#define PHONELN 12
#define TITLELEN 16
#define LICLEN 10
#define ORGLEN 8
#define STATELN 2
#define MAXFILENAMELEN 40
#define ACSGRPNAMELEN 52
#define UDFNMLEN 12
#define ERRLEN 512
#define LINELEN 4096
#define CARDEMP_FIELDS 39

typedef struct
{
    char lastName[NAMELEN + 1];
    char firstName[NAMELEN + 1];
    char middleName[NAMELEN + 1];
    char empPhotoFileName[MAXFILENAMELEN + 1];
    int32_t cardNumber;
    int32_t issueCode;
    int32_t cardPin;
    char cardActivationFrom[11];
    char cardActivationTo[11];
    int16_t accessGroup[8];
    char userDefinedField[11][NAMELEN + 1];
    char empssn[SSNLEN + 1];
    char emergencyContactName[NAMELEN + 1];
    char emergencyContactNumber[PHONELN + 1];
    char emergencyContactRelation[TITLELEN + 1];
    char vechileOrLicenseId[LICLEN + 1];
    char vechileRegistrationState[STATELN + 1];
    char empOrganizationNumber[ORGLEN + 1];
    char empSupervisorName[NAMELEN + 1];
    char emphireDate[9];
    int32_t empext;
} CARDEMP;

static void copy_text(char *dest, size_t size, const char *src)
{
    strncpy(dest, src, size - 1);
    dest[size - 1] = '\0';
}

static int is_record(char *line)
{
    line[strcspn(line, "\r\n")] = '\0';
    return line[0] != '\0' && line[0] != '#';
}

/* Counts the record lines of a file, or -1 with a message when it cannot be opened. */
static int count_records(const char *fileName, char *errorString)
{
    char line[LINELEN];
    int count = 0;
    FILE *file = fopen(fileName, "r");

    if (file == NULL)
    {
        snprintf(errorString, ERRLEN, "Cannot open file '%s'", fileName);
        return -1;
    }
    while (fgets(line, sizeof(line), file) != NULL)
    {
        if (is_record(line))
        {
            count++;
        }
    }
    fclose(file);
    return count;
}

/* Copies record number 'record' (0-based) into line; -1 with a message when it is not there. */
static int read_record(const char *fileName, int record, char *line, char *errorString)
{
    int index = 0;
    FILE *file = fopen(fileName, "r");

    if (file == NULL)
    {
        snprintf(errorString, ERRLEN, "Cannot open file '%s'", fileName);
        return -1;
    }
    while (fgets(line, LINELEN, file) != NULL)
    {
        if (is_record(line) && index++ == record)
        {
            fclose(file);
            return 0;
        }
    }
    fclose(file);
    snprintf(errorString, ERRLEN, "Record %d not found in '%s'", record, fileName);
    return -1;
}

int getCardNumRecords(const char *fileName, char *errorString)
{
    return count_records(fileName, errorString);
}

int getAccessGroupsNumRecords(const char *fileName, char *errorString)
{
    return count_records(fileName, errorString);
}

int getAccessGrpsRcd(const char *fileName, char *accessGroupName, int record, char *errorString)
{
    char line[LINELEN];

    if (read_record(fileName, record, line, errorString) == -1)
    {
        return -1;
    }
    copy_text(accessGroupName, ACSGRPNAMELEN, line);
    return 0;
}

int getUDFNames(const char *fileName, char *udf, int index, char *errorString)
{
    char line[LINELEN];
    char key[16];
    size_t keyLength;
    FILE *file;

    if (index < 0 || index > 10)
    {
        snprintf(errorString, ERRLEN, "User defined field index %d is out of range 0 to 10", index);
        return -1;
    }
    file = fopen(fileName, "r");
    if (file == NULL)
    {
        snprintf(errorString, ERRLEN, "Cannot open file '%s'", fileName);
        return -1;
    }
    snprintf(key, sizeof(key), "UDF%d=", index + 1);
    keyLength = strlen(key);
    udf[0] = '\0';
    while (fgets(line, sizeof(line), file) != NULL)
    {
        if (is_record(line) && strncmp(line, key, keyLength) == 0)
        {
            copy_text(udf, UDFNMLEN + 1, line + keyLength);
            break;
        }
    }
    fclose(file);
    return 0;
}

int getCardRcd(const char *cardEmpFileName, const char *syscfgFileName, int record, CARDEMP *cardemp, char *errorString)
{
    char line[LINELEN];
    char *fields[CARDEMP_FIELDS];
    char *cursor = line;
    int count = 0;
    int i;
    FILE *syscfg = fopen(syscfgFileName, "r");

    if (syscfg == NULL)
    {
        snprintf(errorString, ERRLEN, "Cannot open file '%s'", syscfgFileName);
        return -1;
    }
    fclose(syscfg);

    if (read_record(cardEmpFileName, record, line, errorString) == -1)
    {
        return -1;
    }

    /* split at '|', keeping empty fields */
    while (count < CARDEMP_FIELDS)
    {
        fields[count++] = cursor;
        cursor = strchr(cursor, '|');
        if (cursor == NULL)
        {
            break;
        }
        *cursor++ = '\0';
    }
    if (count != CARDEMP_FIELDS || cursor != NULL)
    {
        snprintf(errorString, ERRLEN, "Record %d in '%s' has not %d fields", record, cardEmpFileName, CARDEMP_FIELDS);
        return -1;
    }

    memset(cardemp, 0, sizeof(CARDEMP));
    copy_text(cardemp->lastName, sizeof(cardemp->lastName), fields[1]);
    copy_text(cardemp->firstName, sizeof(cardemp->firstName), fields[2]);
    copy_text(cardemp->middleName, sizeof(cardemp->middleName), fields[3]);
    copy_text(cardemp->empPhotoFileName, sizeof(cardemp->empPhotoFileName), fields[4]);
    cardemp->cardNumber = atoi(fields[5]);
    cardemp->issueCode = atoi(fields[6]);
    cardemp->cardPin = atoi(fields[7]);
    copy_text(cardemp->cardActivationFrom, sizeof(cardemp->cardActivationFrom), fields[8]);
    copy_text(cardemp->cardActivationTo, sizeof(cardemp->cardActivationTo), fields[9]);
    for (i = 0; i < 8; i++)
    {
        cardemp->accessGroup[i] = (int16_t)atoi(fields[10 + i]);
    }
    for (i = 0; i < 11; i++)
    {
        copy_text(cardemp->userDefinedField[i], sizeof(cardemp->userDefinedField[i]), fields[18 + i]);
    }
    copy_text(cardemp->empssn, sizeof(cardemp->empssn), fields[29]);
    copy_text(cardemp->emergencyContactName, sizeof(cardemp->emergencyContactName), fields[30]);
    copy_text(cardemp->emergencyContactNumber, sizeof(cardemp->emergencyContactNumber), fields[31]);
    copy_text(cardemp->emergencyContactRelation, sizeof(cardemp->emergencyContactRelation), fields[32]);
    copy_text(cardemp->vechileOrLicenseId, sizeof(cardemp->vechileOrLicenseId), fields[33]);
    copy_text(cardemp->vechileRegistrationState, sizeof(cardemp->vechileRegistrationState), fields[34]);
    copy_text(cardemp->empOrganizationNumber, sizeof(cardemp->empOrganizationNumber), fields[35]);
    copy_text(cardemp->empSupervisorName, sizeof(cardemp->empSupervisorName), fields[36]);
    copy_text(cardemp->emphireDate, sizeof(cardemp->emphireDate), fields[37]);
    cardemp->empext = atoi(fields[38]);

    return fields[0][0] == 'V' ? 0 : 1;
}
