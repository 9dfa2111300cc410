weatherRecordPage('/api/weather/weather-warning-record', record =>
    `<tr><td>${record.areaId}</td><td>${weatherTime(record.pubTime)}</td>
    <td>${record.items.map(item => `<b>[${item.level}] ${item.title}</b> ${item.text}`).join("<br>")}</td></tr>`);
