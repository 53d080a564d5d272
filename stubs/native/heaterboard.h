/* Stand-in for the heater board behind the "SPI1:" driver: see heaterboard.c. */
#include <stdint.h>
int HeaterBoardOpen(void);
void HeaterBoardClose(void);
uint8_t HeaterBoardRead(int reg);
void HeaterBoardWrite(int reg, uint8_t value);
