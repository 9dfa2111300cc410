function weatherDaysHomeWidget(element) {
    fetch('/api/weather/weather-now-record/daily?location=' + encodeURIComponent(element.dataset.location))
        .then(response => response.json())
        .then(data => element.querySelector('.weather-days-home-list').innerHTML = data.items.map(day =>
            `<div><b>${day.day.substring(5, 10)}</b><div>${day.text}</div><div>${day.tempMax}° / ${day.tempMin}°</div></div>`).join(''));
}

document.querySelectorAll('.weather-days-home').forEach(weatherDaysHomeWidget);
