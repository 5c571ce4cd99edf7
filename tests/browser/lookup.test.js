// The lookup in a browser (Debian's Chromium): choosing a market fills the instrument list,
// a symbol search lists scrips, and picking one shows its information.
const test = require('node:test');
const assert = require('node:assert');
const { chromium } = require('playwright-core');

const url = (process.env.SITE_URL || 'http://127.0.0.1:8080') + '/Tablet/SecurityInfoTablet.aspx';

test('choose a market, search a symbol and pick a scrip', async () => {
    const browser = await chromium.launch({
        executablePath: '/usr/bin/chromium',
        args: ['--no-sandbox', '--disable-gpu', '--disable-quic', '--no-first-run', '--disable-background-networking', '--disable-component-update', '--disable-sync']
    });
    try {
        const page = await browser.newPage();
        await page.goto(url);
        await page.selectOption('#LookupUC_DDLMarket', 'BSE');
        assert.deepStrictEqual(await page.$$eval('#LookupUC_DDLInstrument option', o => o.map(x => x.value)), ['', 'EQUITIES']);

        await page.fill('#LookupUC_txtSymbol', 'tc');
        await Promise.all([page.waitForNavigation(), page.click('#LookupUC_btnSearch')]);
        assert.deepStrictEqual(await page.$$eval('#tblScrips a', a => a.map(x => x.textContent)), ['TCS']);

        await Promise.all([page.waitForNavigation(), page.click('#tblScrips a')]);
        assert.strictEqual((await page.textContent('#tdSecurityName')).trim(), 'TATA CONSULTANCY SERVICES LTD');
    } finally {
        await browser.close();
    }
});
