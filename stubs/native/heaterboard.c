/*
 * Stand-in for the heater board's micro, as SpiIO and HeaterIO talk to it over "SPI1:".
 * Registers: 0x0A fault, 0x0B control, 0x0C data, 0x09 micro reset; any other register
 * keeps what was written to it.
 * Control: 0x05 starts a frame; a write strobe (0) takes the data byte and raises the
 * acknowledge (bit 1); a read strobe (1) lowers it and, after a taken byte, puts the reply
 * byte into the data register. Each byte is echoed back by the host before the next.
 * A frame is [channel][command][item][lo][hi]: bytes 0-2 echo, bytes 3-4 carry the result.
 *   'R' item of a channel, 'S' status item, 'M' stores lo|hi<<8 as the item,
 *   'V' 1 sets the channel's output (read back by 'R' 30), 'V' 6 resets the micro's counters.
 * The board keeps its state in a file (HEATER_BOARD, default "SPI1.board" in the current
 * folder), so a value stored stays for the next program that opens the board.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "heaterboard.h"

#define REG_MICRO_RESET 0x09
#define REG_FAULT 0x0A
#define REG_CTRL 0x0B
#define REG_DATA 0x0C

typedef struct {
    uint32_t faultResets;   /* fault register pulsed 0xFF then 0 */
    uint32_t microResets;   /* 'V' 6 or the reset line 0x09 */
    uint32_t frames;        /* frames completed */
    uint16_t item[256][64]; /* 'R' / 'M' */
    uint16_t status[256][16]; /* 'S' */
    uint8_t reg[128];
} Board;

static Board s_board;
static int s_open;
static int s_phase, s_index, s_ack;
static uint8_t s_frame[5], s_reply[5];

static const char *StateFile(void)
{
    const char *f = getenv("HEATER_BOARD");
    return f ? f : "SPI1.board";
}

static void Save(void)
{
    FILE *f = fopen(StateFile(), "wb");
    if (f) { fwrite(&s_board, sizeof s_board, 1, f); fclose(f); }
}

/* A new board: zones at 60 degrees within 5, its sensors at mid scale, its micro at about
 * 35 degrees, revision 1.2. */
static void NewBoard(void)
{
    static const uint8_t zones[] = { 0, 1, 2, 4, 5, 6 };
    memset(&s_board, 0, sizeof s_board);
    for (int i = 0; i < 6; i++) {
        s_board.item[zones[i]][1] = 60;
        s_board.item[zones[i]][20] = 5;
        s_board.item[zones[i]][22] = 25;
        s_board.status[zones[i]][2] = 0x80;
    }
    for (int i = 0; i < 10; i++) s_board.item[i][2] = 2048;
    s_board.item[10][2] = 500;
    s_board.status[0][0] = 0xFF;
    s_board.status[0][6] = 0x0102;
}

int HeaterBoardOpen(void)
{
    FILE *f = fopen(StateFile(), "rb");
    if (!f || fread(&s_board, sizeof s_board, 1, f) != 1) NewBoard();
    if (f) fclose(f);
    s_open = 1;
    s_phase = s_index = s_ack = 0;
    return 1;
}

void HeaterBoardClose(void)
{
    if (s_open) Save();
    s_open = 0;
}

static uint16_t Result(uint8_t ch, uint8_t cmd, uint8_t item)
{
    item &= 63;
    if (cmd == 'S') return s_board.status[ch][item & 15];
    if (cmd == 'R' && item == 22) {
        /* The zone's temperature moves one degree a read toward its set point plus offset. */
        int target = s_board.item[ch][1] + (int8_t)s_board.item[ch][21];
        uint16_t *t = &s_board.item[ch][22];
        if (*t < target) (*t)++; else if (*t > target) (*t)--;
        return *t;
    }
    return s_board.item[ch][item];
}

static void Execute(void)
{
    uint8_t ch = s_frame[0], cmd = s_frame[1], item = s_frame[2] & 63;
    uint16_t value = (uint16_t)(s_frame[3] | (s_frame[4] << 8));
    if (cmd == 'M') s_board.item[ch][item] = value;
    if (cmd == 'V' && item == 1) s_board.item[ch][30] = value;
    if (cmd == 'V' && item == 6) {
        s_board.microResets++;
        s_board.status[0][8] = s_board.status[0][9] = 0;
    }
    s_board.frames++;
    if (cmd == 'M' || cmd == 'V') Save();
}

uint8_t HeaterBoardRead(int reg)
{
    if (reg == REG_CTRL) return s_ack ? 2 : 0;
    return s_board.reg[reg];
}

void HeaterBoardWrite(int reg, uint8_t value)
{
    if (reg == REG_FAULT && s_board.reg[REG_FAULT] == 0xFF && value == 0) {
        s_board.faultResets++;
        Save();
    }
    if (reg == REG_MICRO_RESET && value == 0 && s_board.reg[REG_MICRO_RESET] == 1)
        s_board.microResets++;
    if (reg != REG_CTRL) { s_board.reg[reg] = value; return; }
    if (value == 0x05) { s_phase = s_index = s_ack = 0; return; }
    if (s_index >= 5) { s_ack = 0; return; }
    if (value == 0) {                       /* write strobe */
        s_ack = 1;
        if (s_phase == 0) {
            s_frame[s_index] = s_board.reg[REG_DATA];
            if (s_index < 3) s_reply[s_index] = s_frame[s_index];
            if (s_index == 2) {
                uint16_t r = Result(s_frame[0], s_frame[1], s_frame[2]);
                s_reply[3] = (uint8_t)r;
                s_reply[4] = (uint8_t)(r >> 8);
            }
            s_phase = 1;
        } else if (s_phase == 2) {
            s_phase = 3;                    /* the host echoed the reply */
        }
    } else if (value == 1) {                /* read strobe */
        s_ack = 0;
        if (s_phase == 1) {
            s_board.reg[REG_DATA] = s_reply[s_index];
            s_phase = 2;
        } else if (s_phase == 3) {
            s_phase = 0;
            if (++s_index == 5) Execute();
        }
    }
}
